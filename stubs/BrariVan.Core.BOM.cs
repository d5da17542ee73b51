// Stand-in for the product's business object model base (BrariVan.Core.BOM).
using System;
using System.Collections.Generic;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// A row of the store: every business object has an Id, 0 until it is first saved.
    /// </summary>
    [Serializable]
    public abstract class BusinessObject
    {
        public int Id { get; set; }

        public bool IsNew
        {
            get { return this.Id <= 0; }
        }
    }

    public class BindingCollection<T> : List<T> { }
    public class IdCollection : List<int> { }
    /// <summary>
    /// The kinds of user defined fields an object carries, each kind a numbered list of fields.
    /// </summary>
    public enum UserDefinedFieldType
    {
        Lookups,
        Text,
        DateTime,
        Numeric,
        Integer
    }

    /// <summary>
    /// One user defined field; Value is null until set.
    /// </summary>
    [Serializable]
    public class UserDefinedField
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// The user defined fields of an object by kind, each kind a list indexed from 0.
    /// </summary>
    [Serializable]
    public class UserDefinedFieldCollection : Dictionary<UserDefinedFieldType, List<UserDefinedField>>
    {
        /// <summary>
        /// Adds count empty fields to the list of the kind.
        /// </summary>
        public void AddFields(UserDefinedFieldType type, int count)
        {
            if (!this.ContainsKey(type))
            {
                this[type] = new List<UserDefinedField>();
            }
            for (int i = 0; i < count; i++)
            {
                this[type].Add(new UserDefinedField());
            }
        }
    }

    /// <summary>
    /// A telephone number of a person.
    /// </summary>
    [Serializable]
    public class PhoneNumber
    {
        public string Number { get; set; }
    }

    /// <summary>
    /// An e-mail address of a person.
    /// </summary>
    [Serializable]
    public class EmailAddress
    {
        public string Address { get; set; }
    }

    /// <summary>
    /// A person the help desk deals with: a name, a phone number and an e-mail address.
    /// </summary>
    [Serializable]
    public abstract class Person : BusinessObject
    {
        public string Name { get; set; }

        public PhoneNumber Phone { get; set; }

        public EmailAddress Email { get; set; }

        /// <summary>
        /// The person's e-mail address (empty when there is none); true when there is one.
        /// </summary>
        public bool TryGetEmailAddress(out string emailAddress)
        {
            emailAddress = this.Email == null || this.Email.Address == null ? string.Empty : this.Email.Address;
            return emailAddress.Length > 0;
        }

        /// <summary>
        /// A recipient address for the person's e-mail address, or null when there is none.
        /// </summary>
        public bool TryGetEmailAddress(out ToAddress toAddress)
        {
            string emailAddress;
            toAddress = this.TryGetEmailAddress(out emailAddress) ? new ToAddress(emailAddress, this.Name) : null;
            return toAddress != null;
        }
    }
}
