/*
 * Reads the phone-number rows from the Android contacts provider and returns each as a UserContact
 * with name and number. The query runs on a thread-pool task so the caller's thread is not
 * blocked, and the rows are then walked after the await.
 */
using Android.Provider;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using SyraBex.Droid.Services;
using SyraBex.Models;
using SyraBex.Services;

[assembly: Xamarin.Forms.Dependency(typeof(ContactService))]
namespace SyraBex.Droid.Services
{
    public class ContactService : IContactService
    {
        public async Task<List<UserContact>> GetAllContacts()
        {
            List<UserContact> contactList = new List<UserContact>();

            var uri = ContactsContract.CommonDataKinds.Phone.ContentUri;
            // Columns are later looked up by name through projection[1] and projection[2], so this
            // order matters; on phone rows Data1 holds the number.
            var projection = new string[]
{
ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Id,
ContactsContract.CommonDataKinds.Phone.InterfaceConsts.DisplayName,
ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Data1
};

            var cursor = await Task.Run(delegate
            {
                return Android.App.Application.Context.ContentResolver.Query(uri, projection, null, null, null);
            });

            // A contact with several numbers yields one entry per number, since each phone row is
            // read on its own; no rows leave the list empty.
            if (cursor.MoveToFirst())
            {
                do
                {
                    string name = cursor.GetString(cursor.GetColumnIndex(projection[1]));
                    string number = cursor.GetString(cursor.GetColumnIndex(projection[2]));
                    contactList.Add(new UserContact() { Name = name, Number = number });

                } while (cursor.MoveToNext());
            }

            cursor.Close();
            return contactList;
        }
    }
}
