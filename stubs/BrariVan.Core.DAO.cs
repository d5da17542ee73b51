// Stand-in for the product's data access objects (BrariVan.Core.DAO): each DAO is a table of one
// business object type in the in-memory store of BrariVan.Core.DataAccess, and hands out the
// stored objects themselves.
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO
{
    /// <summary>
    /// The table of one business object type: Persist gives a new row the next Id and adds or
    /// replaces it, Delete removes it, the Find methods filter. Locks are kept by the table's name
    /// and the row's id.
    /// </summary>
    public abstract class DAO<T> where T : BusinessObject
    {
        public virtual T Find(DBSession session, int id)
        {
            return DataStore.Find<T>(id);
        }

        public virtual List<T> FindAll(DBSession session)
        {
            return DataStore.FindAll<T>(null);
        }

        public virtual List<T> FindAll(DBSession session, Func<T, bool> predicate)
        {
            return DataStore.FindAll<T>(predicate);
        }

        public virtual void Persist(DBSession session, T row)
        {
            DataStore.Persist<T>(row);
        }

        public virtual bool Delete(DBSession session, int id)
        {
            return DataStore.Delete<T>(id);
        }

        public virtual bool Delete(DBSession session, T row)
        {
            return DataStore.Delete<T>(row.Id);
        }

        /// <summary>
        /// The user name holding the lock on the row, or null when it is not locked.
        /// </summary>
        public string GetLockHolder(DBSession session, int id)
        {
            return DataStore.GetLockHolder(typeof(T).Name, id);
        }

        /// <summary>
        /// Locks the row for the session's user; false when another user holds it.
        /// </summary>
        public bool Lock(DBSession session, int id)
        {
            return DataStore.TryLock(typeof(T).Name, id, session.UserName);
        }

        /// <summary>
        /// Releases the session user's lock; false when another user holds it.
        /// </summary>
        public bool Unlock(DBSession session, int id)
        {
            return DataStore.Unlock(typeof(T).Name, id, session.UserName);
        }
    }
}
