/*
 * Event payloads for push notifications. The received and opened subclasses only forward to the
 * shared constructor, so handlers tell the two apart by type.
 */
using System;
using SyraBex.Models;
using Newtonsoft.Json;


namespace SyraBex.Services
{
	public abstract class PushEventArgs : EventArgs
	{
		protected PushEventArgs(string messageId, string title, string message, string jsonData)
		{
			this.MessageId = messageId;
			this.Title = title;
			this.Message = message;
			this.JsonData = jsonData;
		}

		public string MessageId { get; }

		public string Title { get; }

		public string Message { get; }

		public string JsonData { get; }

		/// <summary>
		/// True only when JsonData is neither null nor empty.
		/// </summary>
		public bool HasData => this.JsonData.IsNullOrEmpty() == false;

		/// <summary>
		/// Parses JsonData again on each access, so each read returns a new CustomData instance;
		/// check HasData before reading.
		/// </summary>
		public CustomData CustomData
		{
			get
			{
                var obj = JsonConvert.DeserializeObject<CustomData>(this.JsonData);

                return obj;
            }
		}        
	}

	public class PushReceivedEventArgs : PushEventArgs
	{
		public PushReceivedEventArgs(string messageId, string title, string message, string jsonData) : base(messageId, title, message, jsonData)
		{
		}
	}

	public class PushOpenedEventArgs : PushEventArgs
	{
		public PushOpenedEventArgs(string messageId, string title, string message, string jsonData) : base(messageId, title, message, jsonData)
		{
		}
	}
}
