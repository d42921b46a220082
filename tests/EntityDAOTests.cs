/*
 * Runs every entity DAO in the assembly through one generic save, read, update, list and delete
 * cycle, then checks single behaviours of ChucVuDAO, TinhDAO and KhachHangDAO against the shared
 * database. The generic theory finds DAO types by reflection, fills a fresh entity with Fill and
 * compares stored and read-back objects through Describe. Most tests leave their rows behind, so
 * each assertion looks only at rows picked out by ids or markers the test just made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GALRIVAN.Fensatro.Entities;
using MySqlConnector;
using Xunit;

namespace GALRIVAN.Fensatro.DAO.Tests
{
    public class EntityDAOTests
    {
        /// <summary>Every DAO that stores an entity, by name.</summary>
        public static IEnumerable<object[]> EntityDAOs()
        {
            // Keeps types that implement the generic IDAO interface with an entity argument other
            // than object, sorted by name so the cases come in a stable order; only the name goes
            // into each case, and the test looks the type up again.
            return typeof(LoaiKHDAO).Assembly.GetTypes()
                .Where(t => t.GetInterface("IDAO`1") != null && EntityType(t) != typeof(object))
                .OrderBy(t => t.Name)
                .Select(t => new object[] { t.Name });
        }

        [Theory]
        [MemberData(nameof(EntityDAOs))]
        public void SavesGetsUpdatesListsAndDeletes(string daoName)
        {
            // The name is resolved in the GALRIVAN.Fensatro.DAO namespace, so a DAO reaches this
            // test only if it lives there.
            Type daoType = typeof(LoaiKHDAO).Assembly.GetType("GALRIVAN.Fensatro.DAO." + daoName);
            Type entityType = EntityType(daoType);
            // dynamic lets one body call Save, Get, SelectAll, SelectDynamic and Delete on any
            // DAO; each DAO needs a constructor that takes the database.
            dynamic dao = Activator.CreateInstance(daoType, Db.Database);
            // Different seeds give the two entities different values, so a Get that returned the
            // wrong row fails the comparison.
            dynamic entity = Fill(Activator.CreateInstance(entityType), 1);
            dynamic other = Fill(Activator.CreateInstance(entityType), 2);

            // Save is expected to give a new entity a non-empty Id, which the next assertion
            // checks.
            dao.Save(entity);
            dao.Save(other);
            Assert.NotEqual(Guid.Empty, (Guid)entity.Id);
            Assert.Equal(Describe(entity), Describe(dao.Get(entity.Id)));

            // Refilling with seed 3 keeps the Id, so this Save is an update; reading other
            // afterwards shows the update touched only its own row.
            Fill(entity, 3);
            dao.Save(entity);
            Assert.Equal(Describe(entity), Describe(dao.Get(entity.Id)));
            Assert.Equal(Describe(other), Describe(dao.Get(other.Id)));

            // The result table is named after the entity type, and its first column is taken as
            // the key column.
            DataTable all = ((DataSet)dao.SelectAll()).Tables[entityType.Name];
            string key = all.Columns[0].ColumnName;
            Assert.Contains(all.Rows.Cast<DataRow>(), row => row[key].Equals(entity.Id));
            // Builds a condition such as key column equals the entity's Guid in quotes; exactly
            // one row must come back.
            DataTable found = ((DataSet)dao.SelectDynamic(string.Format("{0}='{1}'", key, entity.Id), key)).Tables[entityType.Name];
            Assert.Equal((Guid)entity.Id, Assert.Single(found.Rows.Cast<DataRow>())[key]);

            // The delete counts only once the transaction commits; the checks below run outside
            // it.
            using (MySqlConnection con = Db.Open())
            using (MySqlTransaction ts = con.BeginTransaction())
            {
                dao.Delete(entity.Id, con, ts);
                ts.Commit();
            }
            Assert.Null(dao.Get(entity.Id));
            Assert.NotNull(dao.Get(other.Id));
        }

        [Fact]
        public void TransactionalOverloadsLastOnlyWhenCommitted()
        {
            ChucVuDAO dao = new ChucVuDAO(Db.Database);
            ChucVu rolledBack = new ChucVu { TenChucVu = "rolled back " + Guid.NewGuid() };
            ChucVu committed = new ChucVu { TenChucVu = "committed " + Guid.NewGuid() };
            using (MySqlConnection con = Db.Open())
            {
                using (MySqlTransaction ts = con.BeginTransaction())
                {
                    dao.Save(rolledBack, con, ts);
                    Assert.Single(dao.SelectDynamic("IDChucVu='" + rolledBack.Id + "'", "", con, ts).Tables[0].Rows);
                    ts.Rollback();
                }
                Assert.Null(dao.Get(rolledBack.Id));

                using (MySqlTransaction ts = con.BeginTransaction())
                {
                    dao.Save(committed, con, ts);
                    ts.Commit();
                }
                Assert.NotNull(dao.Get(committed.Id));

                using (MySqlTransaction ts = con.BeginTransaction())
                {
                    dao.Delete(committed.Id, con, ts);
                    dao.DeleteDynamic("IDChucVu='" + committed.Id + "'", con, ts);
                    ts.Rollback();
                }
                Assert.NotNull(dao.Get(committed.Id));

                using (MySqlTransaction ts = con.BeginTransaction())
                {
                    dao.DeleteDynamic("IDChucVu='" + committed.Id + "'", con, ts);
                    ts.Commit();
                }
                Assert.Null(dao.Get(committed.Id));
            }
        }

        [Fact]
        public void SaveWithAnIdThatHasNoRowInsertsIt()
        {
            ChucVuDAO dao = new ChucVuDAO(Db.Database);
            // Setting the Id before the first Save is the case where no row exists for that Id;
            // Save must insert the row, not just try an update.
            ChucVu entity = new ChucVu { Id = Guid.NewGuid(), TenChucVu = "retried", GhiChu = "after a failed insert" };

            dao.Save(entity);

            Assert.Equal("after a failed insert", dao.Get(entity.Id).GhiChu);
        }

        [Fact]
        public void DeleteDynamicRemovesOnlyTheMatchingRows()
        {
            ChucVuDAO dao = new ChucVuDAO(Db.Database);
            string marker = Guid.NewGuid().ToString();
            ChucVu matching = new ChucVu { TenChucVu = "remove", GhiChu = marker };
            ChucVu kept = new ChucVu { TenChucVu = "keep", GhiChu = marker };
            dao.Save(matching);
            dao.Save(kept);

            // Only one of the two rows sharing the marker meets the whole condition, so both parts
            // of the where clause must apply.
            dao.DeleteDynamic(string.Format("GhiChu='{0}' AND TenChucVu='remove'", marker));

            Assert.Null(dao.Get(matching.Id));
            Assert.NotNull(dao.Get(kept.Id));
        }

        [Fact]
        public void SelectByQuocGiaReturnsOnlyThatCountrysProvinces()
        {
            QuocGiaDAO quocGiaDAO = new QuocGiaDAO(Db.Database);
            TinhDAO tinhDAO = new TinhDAO(Db.Database);
            QuocGia vietNam = new QuocGia { TenQuocGia = "Việt Nam" };
            QuocGia laos = new QuocGia { TenQuocGia = "Lào" };
            quocGiaDAO.Save(vietNam);
            quocGiaDAO.Save(laos);
            Tinh haiPhong = new Tinh { TenTinh = "Hải Phòng", IDQuocGia = vietNam.Id };
            tinhDAO.Save(haiPhong);
            tinhDAO.Save(new Tinh { TenTinh = "Viêng Chăn", IDQuocGia = laos.Id });

            DataTable provinces = tinhDAO.SelectByQuocGia(vietNam.Id).Tables["TINH"];

            Assert.Equal(haiPhong.Id, Assert.Single(provinces.Rows.Cast<DataRow>())["IDTinh"]);
        }

        [Fact]
        public void GetNextMaKHFollowsTheLargestNumericCode()
        {
            KhachHangDAO dao = new KhachHangDAO(Db.Database);
            // Removing every all-digit customer code first makes the expected next code
            // independent of rows left by other runs.
            dao.DeleteDynamic("MaKH REGEXP '^[0-9]+$'");
            dao.Save(new KhachHang { MaKH = "57" });
            dao.Save(new KhachHang { MaKH = "0998" });
            dao.Save(new KhachHang { MaKH = "KH5000" });

            // The all-digit codes are 57 and 0998, so the largest is 998 and the next is 999,
            // shown with the four-digit width of 0998; KH5000 is ignored because it is not all
            // digits.
            Assert.Equal("0999", dao.GetNextMaKH());
        }

        private static Type EntityType(Type daoType)
        {
            // daoType must implement IDAO`1; otherwise GetInterface returns null and this line
            // throws.
            return daoType.GetInterface("IDAO`1").GetGenericArguments()[0];
        }

        /// <summary>Sets every stored property but Id to a value made from seed.</summary>
        private static object Fill(object entity, int seed)
        {
            // Id is skipped so that Save assigns it. With seed 3 a string becomes its property
            // name plus " số 3", an int 3, a double 3.25, a DateTime gets day 3 and a byte array
            // becomes {0, 3, 255}; the seed must be a valid day of that month. Properties of any
            // other type keep their values.
            foreach (PropertyInfo property in entity.GetType().GetProperties().Where(p => p.Name != "Id"))
            {
                Type type = property.PropertyType;
                object value = type == typeof(string) ? property.Name + " số " + seed
                    : type == typeof(Guid) ? Guid.NewGuid()
                    : type == typeof(int) ? seed
                    : type == typeof(double) ? seed + 0.25
                    : type == typeof(DateTime) ? new DateTime(2024, 3, seed, 8, 30, 15)
                    : type == typeof(byte[]) ? new byte[] { 0, (byte)seed, 255 }
                    : null;
                if (value != null) property.SetValue(entity, value);
            }
            return entity;
        }

        /// <summary>Every stored property, as text, to compare two entities.</summary>
        private static string Describe(object entity)
        {
            // Id is included, so Get must return the same key; byte arrays become dash-separated
            // hex, since Convert.ToString would give the same type name for every array, and the
            // invariant culture keeps number and date text the same on any machine.
            return string.Join("; ", entity.GetType().GetProperties()
                .Where(p => p.Name != "Parameters")
                .Select(p => p.GetValue(entity))
                .Select(v => v is byte[] bytes ? BitConverter.ToString(bytes) : Convert.ToString(v, CultureInfo.InvariantCulture)));
        }
    }
}
