// Stand-in for the maker's framework (GALRIVAN.Interface), which cannot be had:
// only the members that the DAOs implement.
using System;
using System.Data;

namespace GALRIVAN.Interface
{
    public interface IDAO<T>
    {
        void Save(T entity, IDbConnection con, IDbTransaction ts);
        void Delete(Guid id, IDbConnection con, IDbTransaction ts);
        DataSet SelectAll();
    }
}
