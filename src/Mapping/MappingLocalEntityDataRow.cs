/*
 * Builds entity objects from ADO.NET DataRow rows, one extension method per entity, each called as
 * row.ToEntityX(). Each method creates a new instance and fills its properties in the listed
 * order, reading every cell through the private Value<T> helper, which returns default(T) for a
 * DBNull cell and otherwise casts the boxed cell to T. Every method except ToEntityGroupUser reads
 * its key from a column named ID followed by the entity's name. No state is kept, so the methods
 * can run in any order. A missing column or a cell of another boxed type throws, and then no
 * entity is returned.
 */
using System;
using System.Data;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.Mapping
{
    /// <summary>
    /// Turns a row of an entity's select into the entity. Each column is named as the DAO's
    /// parameter; a NULL column leaves the property's default.
    /// </summary>
    public static class MappingLocalEntityDataRow
    {
        /// <summary>
        /// Reads one cell by column name. The IsNull test must come first, because casting
        /// DBNull.Value to a value type or to string throws InvalidCastException. For a value type
        /// the cast is an unboxing, which needs the exact boxed type. For T int, a cell holding
        /// Int32 5 gives 5, a DBNull cell gives 0, and a cell holding Int64 5 throws. A column name
        /// absent from the row's table makes IsNull throw ArgumentException, and a null row throws
        /// NullReferenceException.
        /// </summary>
        private static T Value<T>(DataRow row, string column)
        {
            // default(T) is Guid.Empty for Guid, 0 for int and double, DateTime.MinValue for
            // DateTime, and null for string and byte[]. A NULL cell therefore cannot be told apart
            // from a stored value equal to these.
            return row.IsNull(column) ? default(T) : (T)row[column];
        }

        /// <summary>
        /// ActionLogTime comes back as DateTime.MinValue when its cell is NULL. The cell must hold
        /// a boxed DateTime: a date kept as text makes the cast throw.
        /// </summary>
        public static ActionLog ToEntityActionLog(this DataRow row)
        {
            return new ActionLog
            {
                Id = Value<Guid>(row, "IDActionLog"),
                Username = Value<string>(row, "Username"),
                ActionLogName = Value<string>(row, "ActionLogName"),
                ActionLogTime = Value<DateTime>(row, "ActionLogTime"),
            };
        }

        /// <summary>
        /// Three-column lookup row. A NULL TenChucDanh or GhiChu stays null, so any code that reads
        /// them must allow for null.
        /// </summary>
        public static ChucDanh ToEntityChucDanh(this DataRow row)
        {
            return new ChucDanh
            {
                Id = Value<Guid>(row, "IDChucDanh"),
                TenChucDanh = Value<string>(row, "TenChucDanh"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Read the same way as ChucDanh: a Guid key and two text columns, each left null when
        /// NULL.
        /// </summary>
        public static ChucVu ToEntityChucVu(this DataRow row)
        {
            return new ChucVu
            {
                Id = Value<Guid>(row, "IDChucVu"),
                TenChucVu = Value<string>(row, "TenChucVu"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note. Rows elsewhere that carry an
        /// IDChungLoaiThietBi column get only that raw Guid; no method here loads this entity for
        /// them.
        /// </summary>
        public static ChungLoaiThietBi ToEntityChungLoaiThietBi(this DataRow row)
        {
            return new ChungLoaiThietBi
            {
                Id = Value<Guid>(row, "IDChungLoaiThietBi"),
                TenChungLoaiThietBi = Value<string>(row, "TenChungLoaiThietBi"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Reads seventeen columns of five kinds, and each cell must box exactly as its property
        /// type. TienDo must be a Double: a cell holding 0.5 gives 0.5, a NULL gives 0.0, and a
        /// Decimal or Single cell throws InvalidCastException.
        /// </summary>
        public static CongViec ToEntityCongViec(this DataRow row)
        {
            // A NULL IDCongViecMe arrives as Guid.Empty and a NULL NgayKetThuc as
            // DateTime.MinValue. No nullable property marks them as unset.
            return new CongViec
            {
                Id = Value<Guid>(row, "IDCongViec"),
                ChuDe = Value<string>(row, "ChuDe"),
                IDKhachHangLQ = Value<Guid>(row, "IDKhachHangLQ"),
                MucUuTien = Value<int>(row, "MucUuTien"),
                IDLoaiCV = Value<Guid>(row, "IDLoaiCV"),
                IDTinhTrang = Value<Guid>(row, "IDTinhTrang"),
                NgayBatDau = Value<DateTime>(row, "NgayBatDau"),
                NgayKetThuc = Value<DateTime>(row, "NgayKetThuc"),
                NgayHetHan = Value<DateTime>(row, "NgayHetHan"),
                IDNguoiLap = Value<Guid>(row, "IDNguoiLap"),
                IDNguoiThucHien = Value<Guid>(row, "IDNguoiThucHien"),
                GhiChu = Value<string>(row, "GhiChu"),
                IDCongViecMe = Value<Guid>(row, "IDCongViecMe"),
                NoiDung = Value<string>(row, "NoiDung"),
                TienDo = Value<double>(row, "TienDo"),
                IDLienQuan = Value<Guid>(row, "IDLienQuan"),
                LoaiLQ = Value<int>(row, "LoaiLQ"),
            };
        }

        /// <summary>
        /// Three-column lookup read like ChucDanh. Only the named columns are looked up, so a
        /// select that returns extra columns still maps.
        /// </summary>
        public static CoQuan ToEntityCoQuan(this DataRow row)
        {
            return new CoQuan
            {
                Id = Value<Guid>(row, "IDCoQuan"),
                TenCoQuan = Value<string>(row, "TenCoQuan"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// ColumnOrder, ColumnSize and ColumnVisible are all read as Int32. A NULL in any of them
        /// gives 0, the same as a stored 0, so a NULL ColumnVisible reads like an explicit 0.
        /// </summary>
        public static DataGridColumnSize ToEntityDataGridColumnSize(this DataRow row)
        {
            return new DataGridColumnSize
            {
                Id = Value<Guid>(row, "IDDataGridColumnSize"),
                IDUser = Value<Guid>(row, "IDUser"),
                FormName = Value<string>(row, "FormName"),
                DataGridViewName = Value<string>(row, "DataGridViewName"),
                ColumnName = Value<string>(row, "ColumnName"),
                ColumnText = Value<string>(row, "ColumnText"),
                ColumnOrder = Value<int>(row, "ColumnOrder"),
                ColumnSize = Value<int>(row, "ColumnSize"),
                ColumnVisible = Value<int>(row, "ColumnVisible"),
            };
        }

        /// <summary>
        /// Tien and ChiPhi must box as Double. A row with Tien 1500.0 and ChiPhi NULL yields Tien
        /// 1500.0 and ChiPhi 0.0.
        /// </summary>
        public static DonHang ToEntityDonHang(this DataRow row)
        {
            return new DonHang
            {
                Id = Value<Guid>(row, "IDDonHang"),
                SoDonHang = Value<string>(row, "SoDonHang"),
                NgayTiepNhan = Value<DateTime>(row, "NgayTiepNhan"),
                IDKhachHang = Value<Guid>(row, "IDKhachHang"),
                IDLoaiDV = Value<Guid>(row, "IDLoaiDV"),
                NoiDung = Value<string>(row, "NoiDung"),
                IDNguoiXuLy = Value<Guid>(row, "IDNguoiXuLy"),
                IDTinhTrangDonHang = Value<Guid>(row, "IDTinhTrangDonHang"),
                GhiChu = Value<string>(row, "GhiChu"),
                Tien = Value<double>(row, "Tien"),
                ChiPhi = Value<double>(row, "ChiPhi"),
                IDNguoiThucHien = Value<Guid>(row, "IDNguoiThucHien"),
            };
        }

        /// <summary>
        /// Apart from the two Guid keys every column is text, so only the null test and a reference
        /// cast run. A non-string cell in one of those columns still throws InvalidCastException.
        /// </summary>
        public static Email ToEntityEmail(this DataRow row)
        {
            return new Email
            {
                Id = Value<Guid>(row, "IDEmail"),
                IDLoaiDV = Value<Guid>(row, "IDLoaiDV"),
                Subject = Value<string>(row, "Subject"),
                FromAddress = Value<string>(row, "FromAddress"),
                ToAddress = Value<string>(row, "ToAddress"),
                CC = Value<string>(row, "CC"),
                HTMLContent = Value<string>(row, "HTMLContent"),
            };
        }

        /// <summary>
        /// Both expiry dates default to DateTime.MinValue when NULL. IDPLMMSI, IDChungLoaiTB and
        /// IDNhaSXTB are kept as raw Guids and are not resolved to their rows.
        /// </summary>
        public static EPIRB ToEntityEPIRB(this DataRow row)
        {
            return new EPIRB
            {
                Id = Value<Guid>(row, "IDEPIRB"),
                Code = Value<string>(row, "Code"),
                IDPLMMSI = Value<Guid>(row, "IDPLMMSI"),
                IDChungLoaiTB = Value<Guid>(row, "IDChungLoaiTB"),
                Serial = Value<string>(row, "Serial"),
                IDNhaSXTB = Value<Guid>(row, "IDNhaSXTB"),
                NgayHetHanPin = Value<DateTime>(row, "NgayHetHanPin"),
                NgayHetHanThietBiPhong = Value<DateTime>(row, "NgayHetHanThietBiPhong"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Reads upper-case column names. DataColumnCollection first matches a name exactly and
        /// otherwise ignores case, so a select that returns IDGroupUser still resolves, unless two
        /// columns differ only by case.
        /// </summary>
        public static GroupUser ToEntityGroupUser(this DataRow row)
        {
            return new GroupUser
            {
                Id = Value<Guid>(row, "IDGROUPUSER"),
                GROUPUSERNAME = Value<string>(row, "GROUPUSERNAME"),
                NOTE = Value<string>(row, "NOTE"),
            };
        }

        /// <summary>
        /// A link row with two Guid keys besides its own. A NULL IDGroupUser or IDPermission
        /// becomes Guid.Empty, the same value as an unset Guid.
        /// </summary>
        public static GroupUserPermission ToEntityGroupUserPermission(this DataRow row)
        {
            return new GroupUserPermission
            {
                Id = Value<Guid>(row, "IDGroupUserPermission"),
                IDGroupUser = Value<Guid>(row, "IDGroupUser"),
                IDPermission = Value<Guid>(row, "IDPermission"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note, each read the same way as ChucDanh.
        /// </summary>
        public static HinhThucDV ToEntityHinhThucDV(this DataRow row)
        {
            return new HinhThucDV
            {
                Id = Value<Guid>(row, "IDHinhThucDV"),
                TenHinhThucDV = Value<string>(row, "TenHinhThucDV"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// TyGia and TienDV must box as Double, and NgayKy, NgayThanhLy and NgayHetHan as DateTime.
        /// A row whose NgayThanhLy is NULL gets DateTime.MinValue, and a NULL DaGuiHoaDon gives 0,
        /// the same as a stored 0.
        /// </summary>
        public static HopDong ToEntityHopDong(this DataRow row)
        {
            return new HopDong
            {
                Id = Value<Guid>(row, "IDHopDong"),
                IDLoaiDV = Value<Guid>(row, "IDLoaiDV"),
                IDKhachHang = Value<Guid>(row, "IDKhachHang"),
                SoHopDong = Value<string>(row, "SoHopDong"),
                IDTienTe = Value<Guid>(row, "IDTienTe"),
                TyGia = Value<double>(row, "TyGia"),
                NgayKy = Value<DateTime>(row, "NgayKy"),
                IDDonViKy = Value<Guid>(row, "IDDonViKy"),
                NgayThanhLy = Value<DateTime>(row, "NgayThanhLy"),
                LyDoThanhLy = Value<string>(row, "LyDoThanhLy"),
                DaGuiHoaDon = Value<int>(row, "DaGuiHoaDon"),
                GhiChu = Value<string>(row, "GhiChu"),
                TienDV = Value<double>(row, "TienDV"),
                TenPhuongTien = Value<string>(row, "TenPhuongTien"),
                NgayHetHan = Value<DateTime>(row, "NgayHetHan"),
            };
        }

        /// <summary>
        /// Three-column lookup. A NULL TenISP leaves the name null.
        /// </summary>
        public static ISP ToEntityISP(this DataRow row)
        {
            return new ISP
            {
                Id = Value<Guid>(row, "IDISP"),
                TenISP = Value<string>(row, "TenISP"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Twenty-three columns. Both province keys and both classification keys stay raw Guids.
        /// SLNhanVien needs an Int32 cell and DoanhThuNam a Double cell, so a count stored as Int64
        /// or revenue stored as Decimal throws.
        /// </summary>
        public static KhachHang ToEntityKhachHang(this DataRow row)
        {
            return new KhachHang
            {
                Id = Value<Guid>(row, "IDKhachHang"),
                IDLoaiKH = Value<Guid>(row, "IDLoaiKH"),
                MaKH = Value<string>(row, "MaKH"),
                TenKH = Value<string>(row, "TenKH"),
                TenGDQuocTe = Value<string>(row, "TenGDQuocTe"),
                DiaChi = Value<string>(row, "DiaChi"),
                DiaChiIDTinh = Value<Guid>(row, "DiaChiIDTinh"),
                DiaChiHoaDon = Value<string>(row, "DiaChiHoaDon"),
                DiaChiHDIDTinh = Value<Guid>(row, "DiaChiHDIDTinh"),
                DienThoai = Value<string>(row, "DienThoai"),
                Fax = Value<string>(row, "Fax"),
                Email = Value<string>(row, "Email"),
                MST = Value<string>(row, "MST"),
                SoTK = Value<string>(row, "SoTK"),
                NganHang = Value<string>(row, "NganHang"),
                SoDKKinhDoanh = Value<string>(row, "SoDKKinhDoanh"),
                GhiChu = Value<string>(row, "GhiChu"),
                IDPhanLoaiKH1 = Value<Guid>(row, "IDPhanLoaiKH1"),
                IDPhanLoaiKH2 = Value<Guid>(row, "IDPhanLoaiKH2"),
                ChuQuan = Value<string>(row, "ChuQuan"),
                Website = Value<string>(row, "Website"),
                SLNhanVien = Value<int>(row, "SLNhanVien"),
                DoanhThuNam = Value<double>(row, "DoanhThuNam"),
            };
        }

        /// <summary>
        /// NguoiXuLy is read as text while IDNguoiThucHien is a Guid key, so the two are
        /// independent columns. A NULL NgayTiepNhan gives DateTime.MinValue.
        /// </summary>
        public static KhieuNai ToEntityKhieuNai(this DataRow row)
        {
            return new KhieuNai
            {
                Id = Value<Guid>(row, "IDKhieuNai"),
                IDKhachHang = Value<Guid>(row, "IDKhachHang"),
                IDLoaiDV = Value<Guid>(row, "IDLoaiDV"),
                IDTinhTrang = Value<Guid>(row, "IDTinhTrang"),
                NoiDung = Value<string>(row, "NoiDung"),
                IDNguoiThucHien = Value<Guid>(row, "IDNguoiThucHien"),
                NgayTiepNhan = Value<DateTime>(row, "NgayTiepNhan"),
                NguoiLienHe = Value<string>(row, "NguoiLienHe"),
                NoiDungXuLy = Value<string>(row, "NoiDungXuLy"),
                NguoiXuLy = Value<string>(row, "NguoiXuLy"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static LoaiCV ToEntityLoaiCV(this DataRow row)
        {
            return new LoaiCV
            {
                Id = Value<Guid>(row, "IDLoaiCV"),
                TenLoaiCV = Value<string>(row, "TenLoaiCV"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// TablePhuLuc is copied as plain text. Nothing here uses it to pick a table or to check
        /// that such a table exists.
        /// </summary>
        public static LoaiDV ToEntityLoaiDV(this DataRow row)
        {
            return new LoaiDV
            {
                Id = Value<Guid>(row, "IDLoaiDV"),
                TenLoaiDV = Value<string>(row, "TenLoaiDV"),
                GhiChu = Value<string>(row, "GhiChu"),
                TablePhuLuc = Value<string>(row, "TablePhuLuc"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note.
        /// </summary>
        public static LoaiDVCPlus ToEntityLoaiDVCPlus(this DataRow row)
        {
            return new LoaiDVCPlus
            {
                Id = Value<Guid>(row, "IDLoaiDVCPlus"),
                TenLoaiDVCPlus = Value<string>(row, "TenLoaiDVCPlus"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note.
        /// </summary>
        public static LoaiDVIMN ToEntityLoaiDVIMN(this DataRow row)
        {
            return new LoaiDVIMN
            {
                Id = Value<Guid>(row, "IDLoaiDVIMN"),
                TenLoaiDVIMN = Value<string>(row, "TenLoaiDVIMN"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note.
        /// </summary>
        public static LoaiDVKhac ToEntityLoaiDVKhac(this DataRow row)
        {
            return new LoaiDVKhac
            {
                Id = Value<Guid>(row, "IDLoaiDVKhac"),
                TenLoaiDVKhac = Value<string>(row, "TenLoaiDVKhac"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note.
        /// </summary>
        public static LoaiEPIRB ToEntityLoaiEPIRB(this DataRow row)
        {
            return new LoaiEPIRB
            {
                Id = Value<Guid>(row, "IDLoaiEPIRB"),
                TenLoaiEPIRB = Value<string>(row, "TenLoaiEPIRB"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Reads the name from a column spelled TenLoaiKh, with a lower-case h, into the property
        /// of the same spelling. LinhVuc is an extra text column that the other lookups lack.
        /// </summary>
        public static LoaiKH ToEntityLoaiKH(this DataRow row)
        {
            return new LoaiKH
            {
                Id = Value<Guid>(row, "IDLoaiKH"),
                TenLoaiKh = Value<string>(row, "TenLoaiKh"),
                GhiChu = Value<string>(row, "GhiChu"),
                LinhVuc = Value<string>(row, "LinhVuc"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static LoaiLienHe ToEntityLoaiLienHe(this DataRow row)
        {
            return new LoaiLienHe
            {
                Id = Value<Guid>(row, "IDLoaiLienHe"),
                TenLoaiLienHe = Value<string>(row, "TenLoaiLienHe"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note. Several later rows carry IDLoaiPhuongTien only
        /// as a raw Guid.
        /// </summary>
        public static LoaiPhuongTien ToEntityLoaiPhuongTien(this DataRow row)
        {
            return new LoaiPhuongTien
            {
                Id = Value<Guid>(row, "IDLoaiPhuongTien"),
                TenLoaiPhuongTien = Value<string>(row, "TenLoaiPhuongTien"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Unlike most lookup rows here it has no GhiChu column, so a select that returns none
        /// still maps. IDLoaiDV is a raw Guid.
        /// </summary>
        public static LoaiPL ToEntityLoaiPL(this DataRow row)
        {
            return new LoaiPL
            {
                Id = Value<Guid>(row, "IDLoaiPL"),
                IDLoaiDV = Value<Guid>(row, "IDLoaiDV"),
                TenLoaiPL = Value<string>(row, "TenLoaiPL"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static LoaiTau ToEntityLoaiTau(this DataRow row)
        {
            return new LoaiTau
            {
                Id = Value<Guid>(row, "IDLoaiTau"),
                TenLoaiTau = Value<string>(row, "TenLoaiTau"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Adds IDChungLoaiThietBi after the note. A NULL there gives Guid.Empty.
        /// </summary>
        public static LoaiThietBi ToEntityLoaiThietBi(this DataRow row)
        {
            return new LoaiThietBi
            {
                Id = Value<Guid>(row, "IDLoaiThietBi"),
                TenLoaiThietBi = Value<string>(row, "TenLoaiThietBi"),
                GhiChu = Value<string>(row, "GhiChu"),
                IDChungLoaiThietBi = Value<Guid>(row, "IDChungLoaiThietBi"),
            };
        }

        /// <summary>
        /// Reads a column literally named Table. The select that produced the row must return it
        /// under that exact name. A NULL NgayUpdate gives DateTime.MinValue.
        /// </summary>
        public static Log ToEntityLog(this DataRow row)
        {
            return new Log
            {
                Id = Value<Guid>(row, "IDLog"),
                IDRow = Value<Guid>(row, "IDRow"),
                Table = Value<string>(row, "Table"),
                IDNguoiUpdate = Value<Guid>(row, "IDNguoiUpdate"),
                NgayUpdate = Value<DateTime>(row, "NgayUpdate"),
                Username = Value<string>(row, "Username"),
            };
        }

        /// <summary>
        /// A NULL InDate gives DateTime.MinValue. Username and Message are text and stay null when
        /// their cells are NULL.
        /// </summary>
        public static LogError ToEntityLogError(this DataRow row)
        {
            return new LogError
            {
                Id = Value<Guid>(row, "IDLogError"),
                InDate = Value<DateTime>(row, "InDate"),
                IDUser = Value<Guid>(row, "IDUser"),
                Username = Value<string>(row, "Username"),
                Message = Value<string>(row, "Message"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static MauSac ToEntityMauSac(this DataRow row)
        {
            return new MauSac
            {
                Id = Value<Guid>(row, "IDMauSac"),
                TenMauSac = Value<string>(row, "TenMauSac"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Only two columns are read. Any other columns in the row are ignored.
        /// </summary>
        public static Module ToEntityModule(this DataRow row)
        {
            return new Module
            {
                Id = Value<Guid>(row, "IDModule"),
                ModuleName = Value<string>(row, "ModuleName"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note.
        /// </summary>
        public static MucDich ToEntityMucDich(this DataRow row)
        {
            return new MucDich
            {
                Id = Value<Guid>(row, "IDMucDich"),
                TenMucDich = Value<string>(row, "TenMucDich"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Fourteen columns. A NULL NgaySinh gives DateTime.MinValue. The several phone, fax and
        /// email columns are separate optional text properties, none of which is required.
        /// </summary>
        public static NguoiLienHe ToEntityNguoiLienHe(this DataRow row)
        {
            return new NguoiLienHe
            {
                Id = Value<Guid>(row, "IDNguoiLienHe"),
                IDKhachHang = Value<Guid>(row, "IDKhachHang"),
                Title = Value<string>(row, "Title"),
                HoTen = Value<string>(row, "HoTen"),
                IDChucVu = Value<Guid>(row, "IDChucVu"),
                IDPhongBan = Value<Guid>(row, "IDPhongBan"),
                NgaySinh = Value<DateTime>(row, "NgaySinh"),
                DienThoaiCoQuan = Value<string>(row, "DienThoaiCoQuan"),
                Fax = Value<string>(row, "Fax"),
                DienThoaiNha = Value<string>(row, "DienThoaiNha"),
                MobilePhone = Value<string>(row, "MobilePhone"),
                Email = Value<string>(row, "Email"),
                IDLoaiLienHe = Value<Guid>(row, "IDLoaiLienHe"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static NhaSXEPIRB ToEntityNhaSXEPIRB(this DataRow row)
        {
            return new NhaSXEPIRB
            {
                Id = Value<Guid>(row, "IDNhaSXEPIRB"),
                TenNhaSXEPIRB = Value<string>(row, "TenNhaSXEPIRB"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh. EPIRB and PLKyThuatThietBi rows carry IDNhaSXTB only as a
        /// raw Guid.
        /// </summary>
        public static NhaSXTB ToEntityNhaSXTB(this DataRow row)
        {
            return new NhaSXTB
            {
                Id = Value<Guid>(row, "IDNhaSXTB"),
                TenNhaSXTB = Value<string>(row, "TenNhaSXTB"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// On the left, Value names the entity's property. On the right, Value&lt;string&gt; calls
        /// this class's helper, which the generic argument keeps pointing at the method.
        /// </summary>
        public static Parameter ToEntityParameter(this DataRow row)
        {
            return new Parameter
            {
                Id = Value<Guid>(row, "IDParameter"),
                ParameterName = Value<string>(row, "ParameterName"),
                Value = Value<string>(row, "Value"),
            };
        }

        /// <summary>
        /// OnlyOwned is read as Int32, so a NULL gives 0. IDModule is a raw Guid.
        /// </summary>
        public static Permission ToEntityPermission(this DataRow row)
        {
            return new Permission
            {
                Id = Value<Guid>(row, "IDPermission"),
                PermissionName = Value<string>(row, "PermissionName"),
                FormName = Value<string>(row, "FormName"),
                ControlName = Value<string>(row, "ControlName"),
                IDModule = Value<Guid>(row, "IDModule"),
                OnlyOwned = Value<int>(row, "OnlyOwned"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static PhanLoaiKH1 ToEntityPhanLoaiKH1(this DataRow row)
        {
            return new PhanLoaiKH1
            {
                Id = Value<Guid>(row, "IDPhanLoaiKH1"),
                TenPhanLoaiKH1 = Value<string>(row, "TenPhanLoaiKH1"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static PhanLoaiKH2 ToEntityPhanLoaiKH2(this DataRow row)
        {
            return new PhanLoaiKH2
            {
                Id = Value<Guid>(row, "IDPhanLoaiKH2"),
                TenPhanLoaiKH2 = Value<string>(row, "TenPhanLoaiKH2"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row with a key, a name and a note. NguoiLienHe rows carry IDPhongBan only as a
        /// raw Guid.
        /// </summary>
        public static PhongBan ToEntityPhongBan(this DataRow row)
        {
            return new PhongBan
            {
                Id = Value<Guid>(row, "IDPhongBan"),
                TenPhongBan = Value<string>(row, "TenPhongBan"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Reads its key from IDPLcplus's spelling of this entity, IDPLCplus. TienKyQuy must box as
        /// Double. NgayThanhLy and LyDoThanhLy come back as DateTime.MinValue and null when NULL.
        /// </summary>
        public static PLCplus ToEntityPLCplus(this DataRow row)
        {
            return new PLCplus
            {
                Id = Value<Guid>(row, "IDPLCplus"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                SoPL = Value<string>(row, "SoPL"),
                NgayKy = Value<DateTime>(row, "NgayKy"),
                TienKyQuy = Value<double>(row, "TienKyQuy"),
                GhiChu = Value<string>(row, "GhiChu"),
                NgayThanhLy = Value<DateTime>(row, "NgayThanhLy"),
                LyDoThanhLy = Value<string>(row, "LyDoThanhLy"),
            };
        }

        /// <summary>
        /// Reads IDPLCPlus with an upper-case P, while ToEntityPLCplus reads its key as IDPLCplus.
        /// The case-ignoring column lookup lets either spelling resolve against a single column.
        /// </summary>
        public static PLCPlusAccount ToEntityPLCPlusAccount(this DataRow row)
        {
            return new PLCPlusAccount
            {
                Id = Value<Guid>(row, "IDPLCPlusAccount"),
                IDLoaiDVCPlus = Value<Guid>(row, "IDLoaiDVCPlus"),
                IDPLCPlus = Value<Guid>(row, "IDPLCPlus"),
                Account = Value<string>(row, "Account"),
                NoiDung = Value<string>(row, "NoiDung"),
                DNID = Value<string>(row, "DNID"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Sixteen columns. NgayCap, NgayHoaMang and NgayHuyHoaMang each default to
        /// DateTime.MinValue, and TienCap to 0.0. DichVu is one text cell, separate from any
        /// PLIMNDichVu rows.
        /// </summary>
        public static PLIMN ToEntityPLIMN(this DataRow row)
        {
            // IDLoaiThietbi is read with a lower-case b into the property of that spelling.
            return new PLIMN
            {
                Id = Value<Guid>(row, "IDPLIMN"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                GMDSS = Value<string>(row, "GMDSS"),
                IDISP = Value<Guid>(row, "IDISP"),
                IDLoaiThietbi = Value<Guid>(row, "IDLoaiThietbi"),
                IDChungLoaiThietBi = Value<Guid>(row, "IDChungLoaiThietBi"),
                Serial = Value<string>(row, "Serial"),
                NgayCap = Value<DateTime>(row, "NgayCap"),
                NgayHoaMang = Value<DateTime>(row, "NgayHoaMang"),
                NgayHuyHoaMang = Value<DateTime>(row, "NgayHuyHoaMang"),
                TienCap = Value<double>(row, "TienCap"),
                GhiChu = Value<string>(row, "GhiChu"),
                SoThongBaoCapMa = Value<string>(row, "SoThongBaoCapMa"),
                TenPhuongTien = Value<string>(row, "TenPhuongTien"),
                IDLoaiPhuongTien = Value<Guid>(row, "IDLoaiPhuongTien"),
                DichVu = Value<string>(row, "DichVu"),
            };
        }

        /// <summary>
        /// Carries IDPLIMN and IDDichVu as raw Guids. IMN is copied as text.
        /// </summary>
        public static PLIMNDichVu ToEntityPLIMNDichVu(this DataRow row)
        {
            return new PLIMNDichVu
            {
                Id = Value<Guid>(row, "IDPLIMNDichVu"),
                IDPLIMN = Value<Guid>(row, "IDPLIMN"),
                IMN = Value<string>(row, "IMN"),
                IDDichVu = Value<Guid>(row, "IDDichVu"),
            };
        }

        /// <summary>
        /// Twelve columns. Serial and IMN are kept as text, so leading zeros or letters in them
        /// survive unchanged.
        /// </summary>
        public static PLInmarsat ToEntityPLInmarsat(this DataRow row)
        {
            return new PLInmarsat
            {
                Id = Value<Guid>(row, "IDPLInmarsat"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                SoPL = Value<string>(row, "SoPL"),
                NgayKy = Value<DateTime>(row, "NgayKy"),
                TenTau = Value<string>(row, "TenTau"),
                IDChungLoaiThietBi = Value<Guid>(row, "IDChungLoaiThietBi"),
                Serial = Value<string>(row, "Serial"),
                IMN = Value<string>(row, "IMN"),
                TienKyQuy = Value<double>(row, "TienKyQuy"),
                GhiChu = Value<string>(row, "GhiChu"),
                NgayThanhLy = Value<DateTime>(row, "NgayThanhLy"),
                LyDoThanhLy = Value<string>(row, "LyDoThanhLy"),
            };
        }

        /// <summary>
        /// The IDPLInmarsat reference is read last. The order of the initializer only decides which
        /// missing column throws first when several are absent.
        /// </summary>
        public static PLInmarsatIMN ToEntityPLInmarsatIMN(this DataRow row)
        {
            return new PLInmarsatIMN
            {
                Id = Value<Guid>(row, "IDPLInmarsatIMN"),
                TenPhuongTien = Value<string>(row, "TenPhuongTien"),
                IDLoaiPhuongTien = Value<Guid>(row, "IDLoaiPhuongTien"),
                IDChungLoaiThietBi = Value<Guid>(row, "IDChungLoaiThietBi"),
                Serial = Value<string>(row, "Serial"),
                IMN = Value<string>(row, "IMN"),
                IDLoaiDVIMN = Value<Guid>(row, "IDLoaiDVIMN"),
                GhiChu = Value<string>(row, "GhiChu"),
                IDPLInmarsat = Value<Guid>(row, "IDPLInmarsat"),
            };
        }

        /// <summary>
        /// Reads IDHopdong with a lower-case d into the property of that spelling. DaGiaoHang is an
        /// Int32 whose NULL gives 0.
        /// </summary>
        public static PLKhac ToEntityPLKhac(this DataRow row)
        {
            return new PLKhac
            {
                Id = Value<Guid>(row, "IDPLKhac"),
                IDHopdong = Value<Guid>(row, "IDHopdong"),
                IDLoaiDVKhac = Value<Guid>(row, "IDLoaiDVKhac"),
                NoiDung = Value<string>(row, "NoiDung"),
                DaGiaoHang = Value<int>(row, "DaGiaoHang"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// NgayHetHanHD defaults to DateTime.MinValue and TienDV to 0.0 when NULL. TienDV must box
        /// as Double.
        /// </summary>
        public static PLKyThuat ToEntityPLKyThuat(this DataRow row)
        {
            return new PLKyThuat
            {
                Id = Value<Guid>(row, "IDPLKyThuat"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                TenTau = Value<string>(row, "TenTau"),
                NgayHetHanHD = Value<DateTime>(row, "NgayHetHanHD"),
                TienDV = Value<double>(row, "TienDV"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Carries the IDHopDong, IDThietBi, IDChungLoaiThietBi and IDNhaSXTB keys as raw Guids,
        /// with Serial as text.
        /// </summary>
        public static PLKyThuatThietBi ToEntityPLKyThuatThietBi(this DataRow row)
        {
            return new PLKyThuatThietBi
            {
                Id = Value<Guid>(row, "IDPLKyThuatThietBi"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                IDThietBi = Value<Guid>(row, "IDThietBi"),
                IDChungLoaiThietBi = Value<Guid>(row, "IDChungLoaiThietBi"),
                Serial = Value<string>(row, "Serial"),
                IDNhaSXTB = Value<Guid>(row, "IDNhaSXTB"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// The widest mapping here, at twenty-nine columns. SoNguoi, TongDungTich and ChieuDai are
        /// read as Double, so a count stored as Int32 throws, while a cell holding 12.0 gives 12.0.
        /// IMO and MMSI stay text exactly as stored.
        /// </summary>
        public static PLMMSI ToEntityPLMMSI(this DataRow row)
        {
            return new PLMMSI
            {
                Id = Value<Guid>(row, "IDPLMMSI"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                NgayCapMa = Value<DateTime>(row, "NgayCapMa"),
                TenTau = Value<string>(row, "TenTau"),
                HoHieu = Value<string>(row, "HoHieu"),
                IDLoaiPhuongTien = Value<Guid>(row, "IDLoaiPhuongTien"),
                TongDungTich = Value<double>(row, "TongDungTich"),
                SoNguoi = Value<double>(row, "SoNguoi"),
                IDCQDangKy = Value<Guid>(row, "IDCQDangKy"),
                IMO = Value<string>(row, "IMO"),
                MMSI = Value<string>(row, "MMSI"),
                TienCap = Value<double>(row, "TienCap"),
                NguoiThue = Value<string>(row, "NguoiThue"),
                DiaChi = Value<string>(row, "DiaChi"),
                DiaChiIDTinh = Value<Guid>(row, "DiaChiIDTinh"),
                DiaChiLHKhan = Value<string>(row, "DiaChiLHKhan"),
                DiaChiLHKhanIDTinh = Value<Guid>(row, "DiaChiLHKhanIDTinh"),
                DienThoaiKhan = Value<string>(row, "DienThoaiKhan"),
                FaxKhan = Value<string>(row, "FaxKhan"),
                GhiChu = Value<string>(row, "GhiChu"),
                SoThongBaoCapMa = Value<string>(row, "SoThongBaoCapMa"),
                IDMucDich = Value<Guid>(row, "IDMucDich"),
                ChieuDai = Value<double>(row, "ChieuDai"),
                IDMauSacThanTau = Value<Guid>(row, "IDMauSacThanTau"),
                IDMauSacCabin = Value<Guid>(row, "IDMauSacCabin"),
                IDCoQuanDangKiem = Value<Guid>(row, "IDCoQuanDangKiem"),
                NgayCapChungNhanDangKiem = Value<DateTime>(row, "NgayCapChungNhanDangKiem"),
                PhuongTienCuuSinh = Value<string>(row, "PhuongTienCuuSinh"),
                Email = Value<string>(row, "Email"),
            };
        }

        /// <summary>
        /// IMN and IMNs are two separate text cells. Both are copied as stored, and nothing here
        /// splits IMNs.
        /// </summary>
        public static PLVT02 ToEntityPLVT02(this DataRow row)
        {
            return new PLVT02
            {
                Id = Value<Guid>(row, "IDPLVT02"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                SoPL = Value<string>(row, "SoPL"),
                NgayKy = Value<DateTime>(row, "NgayKy"),
                TenTau = Value<string>(row, "TenTau"),
                IMN = Value<string>(row, "IMN"),
                TienKyQuy = Value<double>(row, "TienKyQuy"),
                GhiChu = Value<string>(row, "GhiChu"),
                NgayThanhLy = Value<DateTime>(row, "NgayThanhLy"),
                LyDoThanhLy = Value<string>(row, "LyDoThanhLy"),
                IMNs = Value<string>(row, "IMNs"),
            };
        }

        /// <summary>
        /// SoThueBao is text. TienKyQuy must box as Double, and a NULL NgayThanhLy gives
        /// DateTime.MinValue.
        /// </summary>
        public static PLVTDHangHai ToEntityPLVTDHangHai(this DataRow row)
        {
            return new PLVTDHangHai
            {
                Id = Value<Guid>(row, "IDPLVTDHangHai"),
                IDHopDong = Value<Guid>(row, "IDHopDong"),
                SoPL = Value<string>(row, "SoPL"),
                NgayKy = Value<DateTime>(row, "NgayKy"),
                TenTau = Value<string>(row, "TenTau"),
                SoThueBao = Value<string>(row, "SoThueBao"),
                TienKyQuy = Value<double>(row, "TienKyQuy"),
                GhiChu = Value<string>(row, "GhiChu"),
                NgayThanhLy = Value<DateTime>(row, "NgayThanhLy"),
                LyDoThanhLy = Value<string>(row, "LyDoThanhLy"),
            };
        }

        /// <summary>
        /// A NULL NgayCapPhepTanSo gives DateTime.MinValue. SoDTLienLacs is one text cell and is
        /// not split here.
        /// </summary>
        public static PLVTDHangHaiThueBao ToEntityPLVTDHangHaiThueBao(this DataRow row)
        {
            return new PLVTDHangHaiThueBao
            {
                Id = Value<Guid>(row, "IDPLVTDHangHaiThueBao"),
                IDPLVTDHangHai = Value<Guid>(row, "IDPLVTDHangHai"),
                TenTau = Value<string>(row, "TenTau"),
                BienSoTau = Value<string>(row, "BienSoTau"),
                NgayCapPhepTanSo = Value<DateTime>(row, "NgayCapPhepTanSo"),
                IDLoaiPhuongTien = Value<Guid>(row, "IDLoaiPhuongTien"),
                NguoiSuDung = Value<string>(row, "NguoiSuDung"),
                IDChucDanh = Value<Guid>(row, "IDChucDanh"),
                SoThueBao = Value<string>(row, "SoThueBao"),
                IDHinhThucDichVu = Value<Guid>(row, "IDHinhThucDichVu"),
                SoDTLienLacs = Value<string>(row, "SoDTLienLacs"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// SQL is copied as text and SQLType as Int32. Nothing here runs, parses or checks the SQL.
        /// </summary>
        public static PrintDataSource ToEntityPrintDataSource(this DataRow row)
        {
            return new PrintDataSource
            {
                Id = Value<Guid>(row, "IDPrintDataSource"),
                PrintDataSourceName = Value<string>(row, "PrintDataSourceName"),
                SQL = Value<string>(row, "SQL"),
                SQLType = Value<int>(row, "SQLType"),
            };
        }

        /// <summary>
        /// X, Y, Width and Height are Int32 and default to 0 when NULL, so an item with a NULL
        /// Width reads as zero width.
        /// </summary>
        public static PrintItem ToEntityPrintItem(this DataRow row)
        {
            return new PrintItem
            {
                Id = Value<Guid>(row, "IDPrintItem"),
                IDPrintPage = Value<Guid>(row, "IDPrintPage"),
                PrintItemName = Value<string>(row, "PrintItemName"),
                X = Value<int>(row, "X"),
                Y = Value<int>(row, "Y"),
                Width = Value<int>(row, "Width"),
                Height = Value<int>(row, "Height"),
                DataField = Value<string>(row, "DataField"),
                IDPrintDataSource = Value<Guid>(row, "IDPrintDataSource"),
            };
        }

        /// <summary>
        /// ImagePath is read as byte[], so its column must hold binary data. A text cell throws
        /// InvalidCastException, and a NULL leaves ImagePath null.
        /// </summary>
        public static PrintPage ToEntityPrintPage(this DataRow row)
        {
            return new PrintPage
            {
                Id = Value<Guid>(row, "IDPrintPage"),
                IDPrintService = Value<Guid>(row, "IDPrintService"),
                PrintPageName = Value<string>(row, "PrintPageName"),
                PageIndex = Value<int>(row, "PageIndex"),
                ImagePath = Value<byte[]>(row, "ImagePath"),
                IDPrintDataSource = Value<Guid>(row, "IDPrintDataSource"),
            };
        }

        /// <summary>
        /// PrintParameterType and Value are both plain text. Nothing here converts Value to the
        /// type named in PrintParameterType.
        /// </summary>
        public static PrintParameter ToEntityPrintParameter(this DataRow row)
        {
            return new PrintParameter
            {
                Id = Value<Guid>(row, "IDPrintParameter"),
                IDPrintDataSource = Value<Guid>(row, "IDPrintDataSource"),
                PrintParameterName = Value<string>(row, "PrintParameterName"),
                PrintParameterType = Value<string>(row, "PrintParameterType"),
                Value = Value<string>(row, "Value"),
            };
        }

        /// <summary>
        /// Two columns only: the key and the name.
        /// </summary>
        public static PrintService ToEntityPrintService(this DataRow row)
        {
            return new PrintService
            {
                Id = Value<Guid>(row, "IDPrintService"),
                PrintServiceName = Value<string>(row, "PrintServiceName"),
            };
        }

        /// <summary>
        /// X, Y and RowHeight are Int32, so a NULL RowHeight reads as 0.
        /// </summary>
        public static PrintTable ToEntityPrintTable(this DataRow row)
        {
            return new PrintTable
            {
                Id = Value<Guid>(row, "IDPrintTable"),
                IDPrintPage = Value<Guid>(row, "IDPrintPage"),
                PrintTableName = Value<string>(row, "PrintTableName"),
                IDPrintDataSource = Value<Guid>(row, "IDPrintDataSource"),
                X = Value<int>(row, "X"),
                Y = Value<int>(row, "Y"),
                RowHeight = Value<int>(row, "RowHeight"),
            };
        }

        /// <summary>
        /// FieldIndex and Width are Int32. Several fields with NULL FieldIndex would all read as 0.
        /// </summary>
        public static PrintTableField ToEntityPrintTableField(this DataRow row)
        {
            return new PrintTableField
            {
                Id = Value<Guid>(row, "IDPrintTableField"),
                IDPrintTable = Value<Guid>(row, "IDPrintTable"),
                TableFieldName = Value<string>(row, "TableFieldName"),
                FieldIndex = Value<int>(row, "FieldIndex"),
                DataField = Value<string>(row, "DataField"),
                Width = Value<int>(row, "Width"),
            };
        }

        /// <summary>
        /// Two columns only: the key and TenQuocGia.
        /// </summary>
        public static QuocGia ToEntityQuocGia(this DataRow row)
        {
            return new QuocGia
            {
                Id = Value<Guid>(row, "IDQuocGia"),
                TenQuocGia = Value<string>(row, "TenQuocGia"),
            };
        }

        /// <summary>
        /// RSTable is text and RSSecurityLevel an Int32 whose NULL gives 0. RSIDRow and
        /// RSIDGroupUser are raw Guids.
        /// </summary>
        public static RecordSecurity ToEntityRecordSecurity(this DataRow row)
        {
            return new RecordSecurity
            {
                Id = Value<Guid>(row, "IDRecordSecurity"),
                RSIDRow = Value<Guid>(row, "RSIDRow"),
                RSTable = Value<string>(row, "RSTable"),
                RSIDGroupUser = Value<Guid>(row, "RSIDGroupUser"),
                RSSecurityLevel = Value<int>(row, "RSSecurityLevel"),
            };
        }

        /// <summary>
        /// Reads a column spelled WebSevice into the property of that spelling. IsHead is an Int32,
        /// so a NULL gives 0.
        /// </summary>
        public static Site ToEntitySite(this DataRow row)
        {
            return new Site
            {
                Id = Value<Guid>(row, "IDSite"),
                TenSite = Value<string>(row, "TenSite"),
                WebSevice = Value<string>(row, "WebSevice"),
                IsHead = Value<int>(row, "IsHead"),
            };
        }

        /// <summary>
        /// A NULL InTime gives DateTime.MinValue. IDSite is a raw Guid.
        /// </summary>
        public static Sync ToEntitySync(this DataRow row)
        {
            return new Sync
            {
                Id = Value<Guid>(row, "IDSync"),
                IDSite = Value<Guid>(row, "IDSite"),
                InTime = Value<DateTime>(row, "InTime"),
            };
        }

        /// <summary>
        /// WhereCondition is copied as text. UpdateType and InOrder are Int32 with NULL giving 0,
        /// so several rows with NULL InOrder all read as 0.
        /// </summary>
        public static SyncDetail ToEntitySyncDetail(this DataRow row)
        {
            return new SyncDetail
            {
                Id = Value<Guid>(row, "IDSyncDetail"),
                IDSync = Value<Guid>(row, "IDSync"),
                IDRow = Value<Guid>(row, "IDRow"),
                UpdateTable = Value<string>(row, "UpdateTable"),
                UpdateType = Value<int>(row, "UpdateType"),
                InOrder = Value<int>(row, "InOrder"),
                WhereCondition = Value<string>(row, "WhereCondition"),
            };
        }

        /// <summary>
        /// A price row with a NULL TienDV reads 0.0, and a NULL Ngay reads DateTime.MinValue.
        /// </summary>
        public static TienDichVu ToEntityTienDichVu(this DataRow row)
        {
            return new TienDichVu
            {
                Id = Value<Guid>(row, "IDTienDichVu"),
                IDLoaiPL = Value<Guid>(row, "IDLoaiPL"),
                Ngay = Value<DateTime>(row, "Ngay"),
                TienDV = Value<double>(row, "TienDV"),
            };
        }

        /// <summary>
        /// Two columns only: the key and TenTienTe.
        /// </summary>
        public static TienTe ToEntityTienTe(this DataRow row)
        {
            return new TienTe
            {
                Id = Value<Guid>(row, "IDTienTe"),
                TenTienTe = Value<string>(row, "TenTienTe"),
            };
        }

        /// <summary>
        /// IDQuocGia is kept as a raw Guid. Nothing here loads the QuocGia row.
        /// </summary>
        public static Tinh ToEntityTinh(this DataRow row)
        {
            return new Tinh
            {
                Id = Value<Guid>(row, "IDTinh"),
                TenTinh = Value<string>(row, "TenTinh"),
                IDQuocGia = Value<Guid>(row, "IDQuocGia"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static TinhTrangCV ToEntityTinhTrangCV(this DataRow row)
        {
            return new TinhTrangCV
            {
                Id = Value<Guid>(row, "IDTinhTrangCV"),
                TenTinhTrangCV = Value<string>(row, "TenTinhTrangCV"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static TinhTrangDonHang ToEntityTinhTrangDonHang(this DataRow row)
        {
            return new TinhTrangDonHang
            {
                Id = Value<Guid>(row, "IDTinhTrangDonHang"),
                TenTinhTrangDonHang = Value<string>(row, "TenTinhTrangDonHang"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Lookup row read like ChucDanh.
        /// </summary>
        public static TinhTrangKhieuNai ToEntityTinhTrangKhieuNai(this DataRow row)
        {
            return new TinhTrangKhieuNai
            {
                Id = Value<Guid>(row, "IDTinhTrangKhieuNai"),
                TenTinhTrangKhieuNai = Value<string>(row, "TenTinhTrangKhieuNai"),
                GhiChu = Value<string>(row, "GhiChu"),
            };
        }

        /// <summary>
        /// Fourteen columns. Password is copied as stored text; nothing here transforms or compares
        /// it. AdminGroup is an Int32, so a NULL gives 0.
        /// </summary>
        public static User ToEntityUser(this DataRow row)
        {
            return new User
            {
                Id = Value<Guid>(row, "IDUser"),
                Username = Value<string>(row, "Username"),
                Password = Value<string>(row, "Password"),
                Name = Value<string>(row, "Name"),
                Department = Value<string>(row, "Department"),
                Position = Value<string>(row, "Position"),
                Address = Value<string>(row, "Address"),
                IDCity = Value<Guid>(row, "IDCity"),
                Phone = Value<string>(row, "Phone"),
                BankAccount = Value<string>(row, "BankAccount"),
                Email = Value<string>(row, "Email"),
                Note = Value<string>(row, "Note"),
                IDGroupUser = Value<Guid>(row, "IDGroupUser"),
                AdminGroup = Value<int>(row, "AdminGroup"),
            };
        }

        /// <summary>
        /// A link row with two Guid keys besides its own. A NULL in either key becomes Guid.Empty.
        /// </summary>
        public static UserPermission ToEntityUserPermission(this DataRow row)
        {
            return new UserPermission
            {
                Id = Value<Guid>(row, "IDUserPermission"),
                IDUser = Value<Guid>(row, "IDUser"),
                IDPermission = Value<Guid>(row, "IDPermission"),
            };
        }
    }
}
