// Stand-in for Mono.Android (no Android here): the activity, context, contacts provider, bundle, view and
// graphics types that 008/010 call. The phone's contacts come from a file (env var SYRABEX_CONTACTS,
// default contacts.txt in the data folder), one contact a line: `name;phone[,phone...][;email]`.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Essentials;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }

        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    /// <summary>
    /// The host creates the activity and drives its lifecycle: OnCreate, OnStart, OnResume.
    /// </summary>
    public class Activity : Context
    {
        global::Android.Views.View _content;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        /// <summary>
        /// Android.Resource.Id.Content gives a plain View made on the first call and kept for later
        /// calls, and any other id gives null. On Android the content id gives the activity's
        /// content frame, and other ids are looked up in the view tree.
        /// </summary>
        public global::Android.Views.View FindViewById(int id) => id == Resource.Id.Content ? _content ??= new global::Android.Views.View(this) : null;

        internal void Launch(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            OnStart();
            OnResume();
        }
    }
}

namespace Android.Content
{
    using Android.Database;

    public abstract class Context
    {
        static readonly ContentResolver _resolver = new ContentResolver();

        public ContentResolver ContentResolver => _resolver;
    }

    public class ContentResolver
    {
        /// <summary>
        /// The phone-number table of the contacts file: one row per number (_id, display_name, data1),
        /// columns in projection order.
        /// </summary>
        public ICursor Query(global::Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (uri.ToString() != Provider.ContactsContract.CommonDataKinds.Phone.ContentUri.ToString())
            {
                throw new ArgumentException("Unknown URI " + uri);
            }
            var path = Environment.GetEnvironmentVariable("SYRABEX_CONTACTS");
            path = string.IsNullOrEmpty(path) ? Path.Combine(DeviceHost.DataFolder, "contacts.txt") : path;
            // This stub ignores selection, selectionArgs and sortOrder, unlike Android, which
            // filters and orders the rows by them; rows come back in file order.
            var cursor = new MatrixCursor(projection);
            if (!File.Exists(path))
            {
                return cursor;
            }
            var id = 0;
            foreach (var line in File.ReadAllLines(path).Where(l => l.Trim().Length > 0))
            {
                id++;
                var fields = line.Split(';');
                foreach (var phone in (fields.Length > 1 ? fields[1] : "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0))
                {
                    var row = new Dictionary<string, string> { ["_id"] = id.ToString(), ["display_name"] = fields[0].Trim(), ["data1"] = phone };
                    cursor.AddRow(projection.Select(c => row.TryGetValue(c, out var v) ? v : null).ToArray());
                }
            }
            return cursor;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }
}

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();

        bool MoveToNext();

        int GetColumnIndex(string columnName);

        string GetString(int columnIndex);

        void Close();
    }

    public class MatrixCursor : ICursor
    {
        readonly string[] _columns;
        readonly List<string[]> _rows = new List<string[]>();
        int _position = -1;

        public MatrixCursor(string[] columnNames)
        {
            _columns = columnNames;
        }

        public void AddRow(string[] values) => _rows.Add(values);

        public bool MoveToFirst() => Move(0);

        public bool MoveToNext() => Move(_position + 1);

        bool Move(int position)
        {
            _position = Math.Min(position, _rows.Count);
            return _position < _rows.Count;
        }

        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);

        public string GetString(int columnIndex) => _rows[_position][columnIndex];

        public void Close() => _rows.Clear();
    }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _text;
    }
}

namespace Android.Provider
{
    public sealed class ContactsContract
    {
        public sealed class CommonDataKinds
        {
            public sealed class Phone
            {
                public static global::Android.Net.Uri ContentUri { get; } = global::Android.Net.Uri.Parse("content://com.android.contacts/data/phones");

                public static class InterfaceConsts
                {
                    public const string Id = "_id";
                    public const string DisplayName = "display_name";
                    public const string Data1 = "data1";
                }
            }
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value : null;

        public ICollection<string> KeySet() => _values.Keys;
    }
}

namespace Android.Views
{
    public class View
    {
        public View(Content.Context context)
        {
            Context = context;
        }

        public Content.Context Context { get; }

        public Graphics.Drawables.Drawable Background { get; set; }
    }
}

namespace Android.Widget
{
    public class EditText : Views.View
    {
        public EditText(Content.Context context) : base(context)
        {
        }
    }
}

// Namespaces 008/010 import without using anything from them.
namespace Android.Util { internal static class Marker { } }
namespace Android.Runtime { internal static class Marker { } }

namespace Android.Graphics
{
    public struct Color
    {
        public static Color Transparent => default;
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable
    {
    }

    public class ColorDrawable : Drawable
    {
        /// <summary>
        /// This stub drops the colour; Android's ColorDrawable keeps it and paints with it.
        /// </summary>
        public ColorDrawable(Color color)
        {
        }
    }
}
