-- The tables: one a entity, named as it, its columns named as the DAO's parameters.

CREATE TABLE `ActionLog` (
    `IDActionLog` CHAR(36) NOT NULL PRIMARY KEY,
    `Username` TEXT,
    `ActionLogName` TEXT,
    `ActionLogTime` DATETIME(3)
);

CREATE TABLE `ChucDanh` (
    `IDChucDanh` CHAR(36) NOT NULL PRIMARY KEY,
    `TenChucDanh` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `ChucVu` (
    `IDChucVu` CHAR(36) NOT NULL PRIMARY KEY,
    `TenChucVu` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `ChungLoaiThietBi` (
    `IDChungLoaiThietBi` CHAR(36) NOT NULL PRIMARY KEY,
    `TenChungLoaiThietBi` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `CongViec` (
    `IDCongViec` CHAR(36) NOT NULL PRIMARY KEY,
    `ChuDe` TEXT,
    `IDKhachHangLQ` CHAR(36),
    `MucUuTien` INT,
    `IDLoaiCV` CHAR(36),
    `IDTinhTrang` CHAR(36),
    `NgayBatDau` DATETIME(3),
    `NgayKetThuc` DATETIME(3),
    `NgayHetHan` DATETIME(3),
    `IDNguoiLap` CHAR(36),
    `IDNguoiThucHien` CHAR(36),
    `GhiChu` TEXT,
    `IDCongViecMe` CHAR(36),
    `NoiDung` TEXT,
    `TienDo` DOUBLE,
    `IDLienQuan` CHAR(36),
    `LoaiLQ` INT
);

CREATE TABLE `CoQuan` (
    `IDCoQuan` CHAR(36) NOT NULL PRIMARY KEY,
    `TenCoQuan` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `DataGridColumnSize` (
    `IDDataGridColumnSize` CHAR(36) NOT NULL PRIMARY KEY,
    `IDUser` CHAR(36),
    `FormName` TEXT,
    `DataGridViewName` TEXT,
    `ColumnName` TEXT,
    `ColumnText` TEXT,
    `ColumnOrder` INT,
    `ColumnSize` INT,
    `ColumnVisible` INT
);

CREATE TABLE `DonHang` (
    `IDDonHang` CHAR(36) NOT NULL PRIMARY KEY,
    `SoDonHang` TEXT,
    `NgayTiepNhan` DATETIME(3),
    `IDKhachHang` CHAR(36),
    `IDLoaiDV` CHAR(36),
    `NoiDung` TEXT,
    `IDNguoiXuLy` CHAR(36),
    `IDTinhTrangDonHang` CHAR(36),
    `GhiChu` TEXT,
    `Tien` DOUBLE,
    `ChiPhi` DOUBLE,
    `IDNguoiThucHien` CHAR(36)
);

CREATE TABLE `Email` (
    `IDEmail` CHAR(36) NOT NULL PRIMARY KEY,
    `IDLoaiDV` CHAR(36),
    `Subject` TEXT,
    `FromAddress` TEXT,
    `ToAddress` TEXT,
    `CC` TEXT,
    `HTMLContent` LONGTEXT
);

CREATE TABLE `EPIRB` (
    `IDEPIRB` CHAR(36) NOT NULL PRIMARY KEY,
    `Code` TEXT,
    `IDPLMMSI` CHAR(36),
    `IDChungLoaiTB` CHAR(36),
    `Serial` TEXT,
    `IDNhaSXTB` CHAR(36),
    `NgayHetHanPin` DATETIME(3),
    `NgayHetHanThietBiPhong` DATETIME(3),
    `GhiChu` TEXT
);

CREATE TABLE `GroupUser` (
    `IDGROUPUSER` CHAR(36) NOT NULL PRIMARY KEY,
    `GROUPUSERNAME` TEXT,
    `NOTE` TEXT
);

CREATE TABLE `GroupUserPermission` (
    `IDGroupUserPermission` CHAR(36) NOT NULL PRIMARY KEY,
    `IDGroupUser` CHAR(36),
    `IDPermission` CHAR(36)
);

CREATE TABLE `HinhThucDV` (
    `IDHinhThucDV` CHAR(36) NOT NULL PRIMARY KEY,
    `TenHinhThucDV` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `HopDong` (
    `IDHopDong` CHAR(36) NOT NULL PRIMARY KEY,
    `IDLoaiDV` CHAR(36),
    `IDKhachHang` CHAR(36),
    `SoHopDong` TEXT,
    `IDTienTe` CHAR(36),
    `TyGia` DOUBLE,
    `NgayKy` DATETIME(3),
    `IDDonViKy` CHAR(36),
    `NgayThanhLy` DATETIME(3),
    `LyDoThanhLy` TEXT,
    `DaGuiHoaDon` INT,
    `GhiChu` TEXT,
    `TienDV` DOUBLE,
    `TenPhuongTien` TEXT,
    `NgayHetHan` DATETIME(3)
);

CREATE TABLE `ISP` (
    `IDISP` CHAR(36) NOT NULL PRIMARY KEY,
    `TenISP` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `KhachHang` (
    `IDKhachHang` CHAR(36) NOT NULL PRIMARY KEY,
    `IDLoaiKH` CHAR(36),
    `MaKH` TEXT,
    `TenKH` TEXT,
    `TenGDQuocTe` TEXT,
    `DiaChi` TEXT,
    `DiaChiIDTinh` CHAR(36),
    `DiaChiHoaDon` TEXT,
    `DiaChiHDIDTinh` CHAR(36),
    `DienThoai` TEXT,
    `Fax` TEXT,
    `Email` TEXT,
    `MST` TEXT,
    `SoTK` TEXT,
    `NganHang` TEXT,
    `SoDKKinhDoanh` TEXT,
    `GhiChu` TEXT,
    `IDPhanLoaiKH1` CHAR(36),
    `IDPhanLoaiKH2` CHAR(36),
    `ChuQuan` TEXT,
    `Website` TEXT,
    `SLNhanVien` INT,
    `DoanhThuNam` DOUBLE
);

CREATE TABLE `KhieuNai` (
    `IDKhieuNai` CHAR(36) NOT NULL PRIMARY KEY,
    `IDKhachHang` CHAR(36),
    `IDLoaiDV` CHAR(36),
    `IDTinhTrang` CHAR(36),
    `NoiDung` TEXT,
    `IDNguoiThucHien` CHAR(36),
    `NgayTiepNhan` DATETIME(3),
    `NguoiLienHe` TEXT,
    `NoiDungXuLy` TEXT,
    `NguoiXuLy` TEXT
);

CREATE TABLE `LoaiCV` (
    `IDLoaiCV` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiCV` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiDV` (
    `IDLoaiDV` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiDV` TEXT,
    `GhiChu` TEXT,
    `TablePhuLuc` TEXT
);

CREATE TABLE `LoaiDVCPlus` (
    `IDLoaiDVCPlus` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiDVCPlus` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiDVIMN` (
    `IDLoaiDVIMN` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiDVIMN` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiDVKhac` (
    `IDLoaiDVKhac` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiDVKhac` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiEPIRB` (
    `IDLoaiEPIRB` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiEPIRB` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiKH` (
    `IDLoaiKH` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiKh` TEXT,
    `GhiChu` TEXT,
    `LinhVuc` TEXT
);

CREATE TABLE `LoaiLienHe` (
    `IDLoaiLienHe` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiLienHe` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiPhuongTien` (
    `IDLoaiPhuongTien` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiPhuongTien` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiPL` (
    `IDLoaiPL` CHAR(36) NOT NULL PRIMARY KEY,
    `IDLoaiDV` CHAR(36),
    `TenLoaiPL` TEXT
);

CREATE TABLE `LoaiTau` (
    `IDLoaiTau` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiTau` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `LoaiThietBi` (
    `IDLoaiThietBi` CHAR(36) NOT NULL PRIMARY KEY,
    `TenLoaiThietBi` TEXT,
    `GhiChu` TEXT,
    `IDChungLoaiThietBi` CHAR(36)
);

CREATE TABLE `Log` (
    `IDLog` CHAR(36) NOT NULL PRIMARY KEY,
    `IDRow` CHAR(36),
    `Table` TEXT,
    `IDNguoiUpdate` CHAR(36),
    `NgayUpdate` DATETIME(3),
    `Username` TEXT
);

CREATE TABLE `LogError` (
    `IDLogError` CHAR(36) NOT NULL PRIMARY KEY,
    `InDate` DATETIME(3),
    `IDUser` CHAR(36),
    `Username` TEXT,
    `Message` TEXT
);

CREATE TABLE `MauSac` (
    `IDMauSac` CHAR(36) NOT NULL PRIMARY KEY,
    `TenMauSac` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `Module` (
    `IDModule` CHAR(36) NOT NULL PRIMARY KEY,
    `ModuleName` TEXT
);

CREATE TABLE `MucDich` (
    `IDMucDich` CHAR(36) NOT NULL PRIMARY KEY,
    `TenMucDich` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `NguoiLienHe` (
    `IDNguoiLienHe` CHAR(36) NOT NULL PRIMARY KEY,
    `IDKhachHang` CHAR(36),
    `Title` TEXT,
    `HoTen` TEXT,
    `IDChucVu` CHAR(36),
    `IDPhongBan` CHAR(36),
    `NgaySinh` DATETIME(3),
    `DienThoaiCoQuan` TEXT,
    `Fax` TEXT,
    `DienThoaiNha` TEXT,
    `MobilePhone` TEXT,
    `Email` TEXT,
    `IDLoaiLienHe` CHAR(36),
    `GhiChu` TEXT
);

CREATE TABLE `NhaSXEPIRB` (
    `IDNhaSXEPIRB` CHAR(36) NOT NULL PRIMARY KEY,
    `TenNhaSXEPIRB` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `NhaSXTB` (
    `IDNhaSXTB` CHAR(36) NOT NULL PRIMARY KEY,
    `TenNhaSXTB` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `Parameter` (
    `IDParameter` CHAR(36) NOT NULL PRIMARY KEY,
    `ParameterName` TEXT,
    `Value` TEXT
);

CREATE TABLE `Permission` (
    `IDPermission` CHAR(36) NOT NULL PRIMARY KEY,
    `PermissionName` TEXT,
    `FormName` TEXT,
    `ControlName` TEXT,
    `IDModule` CHAR(36),
    `OnlyOwned` INT
);

CREATE TABLE `PhanLoaiKH1` (
    `IDPhanLoaiKH1` CHAR(36) NOT NULL PRIMARY KEY,
    `TenPhanLoaiKH1` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `PhanLoaiKH2` (
    `IDPhanLoaiKH2` CHAR(36) NOT NULL PRIMARY KEY,
    `TenPhanLoaiKH2` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `PhongBan` (
    `IDPhongBan` CHAR(36) NOT NULL PRIMARY KEY,
    `TenPhongBan` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `PLCplus` (
    `IDPLCplus` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `SoPL` TEXT,
    `NgayKy` DATETIME(3),
    `TienKyQuy` DOUBLE,
    `GhiChu` TEXT,
    `NgayThanhLy` DATETIME(3),
    `LyDoThanhLy` TEXT
);

CREATE TABLE `PLCPlusAccount` (
    `IDPLCPlusAccount` CHAR(36) NOT NULL PRIMARY KEY,
    `IDLoaiDVCPlus` CHAR(36),
    `IDPLCPlus` CHAR(36),
    `Account` TEXT,
    `NoiDung` TEXT,
    `DNID` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `PLIMN` (
    `IDPLIMN` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `GMDSS` TEXT,
    `IDISP` CHAR(36),
    `IDLoaiThietbi` CHAR(36),
    `IDChungLoaiThietBi` CHAR(36),
    `Serial` TEXT,
    `NgayCap` DATETIME(3),
    `NgayHoaMang` DATETIME(3),
    `NgayHuyHoaMang` DATETIME(3),
    `TienCap` DOUBLE,
    `GhiChu` TEXT,
    `SoThongBaoCapMa` TEXT,
    `TenPhuongTien` TEXT,
    `IDLoaiPhuongTien` CHAR(36),
    `DichVu` TEXT
);

CREATE TABLE `PLIMNDichVu` (
    `IDPLIMNDichVu` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPLIMN` CHAR(36),
    `IMN` TEXT,
    `IDDichVu` CHAR(36)
);

CREATE TABLE `PLInmarsat` (
    `IDPLInmarsat` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `SoPL` TEXT,
    `NgayKy` DATETIME(3),
    `TenTau` TEXT,
    `IDChungLoaiThietBi` CHAR(36),
    `Serial` TEXT,
    `IMN` TEXT,
    `TienKyQuy` DOUBLE,
    `GhiChu` TEXT,
    `NgayThanhLy` DATETIME(3),
    `LyDoThanhLy` TEXT
);

CREATE TABLE `PLInmarsatIMN` (
    `IDPLInmarsatIMN` CHAR(36) NOT NULL PRIMARY KEY,
    `TenPhuongTien` TEXT,
    `IDLoaiPhuongTien` CHAR(36),
    `IDChungLoaiThietBi` CHAR(36),
    `Serial` TEXT,
    `IMN` TEXT,
    `IDLoaiDVIMN` CHAR(36),
    `GhiChu` TEXT,
    `IDPLInmarsat` CHAR(36)
);

CREATE TABLE `PLKhac` (
    `IDPLKhac` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopdong` CHAR(36),
    `IDLoaiDVKhac` CHAR(36),
    `NoiDung` TEXT,
    `DaGiaoHang` INT,
    `GhiChu` TEXT
);

CREATE TABLE `PLKyThuat` (
    `IDPLKyThuat` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `TenTau` TEXT,
    `NgayHetHanHD` DATETIME(3),
    `TienDV` DOUBLE,
    `GhiChu` TEXT
);

CREATE TABLE `PLKyThuatThietBi` (
    `IDPLKyThuatThietBi` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `IDThietBi` CHAR(36),
    `IDChungLoaiThietBi` CHAR(36),
    `Serial` TEXT,
    `IDNhaSXTB` CHAR(36),
    `GhiChu` TEXT
);

CREATE TABLE `PLMMSI` (
    `IDPLMMSI` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `NgayCapMa` DATETIME(3),
    `TenTau` TEXT,
    `HoHieu` TEXT,
    `IDLoaiPhuongTien` CHAR(36),
    `TongDungTich` DOUBLE,
    `SoNguoi` DOUBLE,
    `IDCQDangKy` CHAR(36),
    `IMO` TEXT,
    `MMSI` TEXT,
    `TienCap` DOUBLE,
    `NguoiThue` TEXT,
    `DiaChi` TEXT,
    `DiaChiIDTinh` CHAR(36),
    `DiaChiLHKhan` TEXT,
    `DiaChiLHKhanIDTinh` CHAR(36),
    `DienThoaiKhan` TEXT,
    `FaxKhan` TEXT,
    `GhiChu` TEXT,
    `SoThongBaoCapMa` TEXT,
    `IDMucDich` CHAR(36),
    `ChieuDai` DOUBLE,
    `IDMauSacThanTau` CHAR(36),
    `IDMauSacCabin` CHAR(36),
    `IDCoQuanDangKiem` CHAR(36),
    `NgayCapChungNhanDangKiem` DATETIME(3),
    `PhuongTienCuuSinh` TEXT,
    `Email` TEXT
);

CREATE TABLE `PLVT02` (
    `IDPLVT02` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `SoPL` TEXT,
    `NgayKy` DATETIME(3),
    `TenTau` TEXT,
    `IMN` TEXT,
    `TienKyQuy` DOUBLE,
    `GhiChu` TEXT,
    `NgayThanhLy` DATETIME(3),
    `LyDoThanhLy` TEXT,
    `IMNs` TEXT
);

CREATE TABLE `PLVTDHangHai` (
    `IDPLVTDHangHai` CHAR(36) NOT NULL PRIMARY KEY,
    `IDHopDong` CHAR(36),
    `SoPL` TEXT,
    `NgayKy` DATETIME(3),
    `TenTau` TEXT,
    `SoThueBao` TEXT,
    `TienKyQuy` DOUBLE,
    `GhiChu` TEXT,
    `NgayThanhLy` DATETIME(3),
    `LyDoThanhLy` TEXT
);

CREATE TABLE `PLVTDHangHaiThueBao` (
    `IDPLVTDHangHaiThueBao` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPLVTDHangHai` CHAR(36),
    `TenTau` TEXT,
    `BienSoTau` TEXT,
    `NgayCapPhepTanSo` DATETIME(3),
    `IDLoaiPhuongTien` CHAR(36),
    `NguoiSuDung` TEXT,
    `IDChucDanh` CHAR(36),
    `SoThueBao` TEXT,
    `IDHinhThucDichVu` CHAR(36),
    `SoDTLienLacs` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `PrintDataSource` (
    `IDPrintDataSource` CHAR(36) NOT NULL PRIMARY KEY,
    `PrintDataSourceName` TEXT,
    `SQL` LONGTEXT,
    `SQLType` INT
);

CREATE TABLE `PrintItem` (
    `IDPrintItem` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPrintPage` CHAR(36),
    `PrintItemName` TEXT,
    `X` INT,
    `Y` INT,
    `Width` INT,
    `Height` INT,
    `DataField` TEXT,
    `IDPrintDataSource` CHAR(36)
);

CREATE TABLE `PrintPage` (
    `IDPrintPage` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPrintService` CHAR(36),
    `PrintPageName` TEXT,
    `PageIndex` INT,
    `ImagePath` LONGBLOB,
    `IDPrintDataSource` CHAR(36)
);

CREATE TABLE `PrintParameter` (
    `IDPrintParameter` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPrintDataSource` CHAR(36),
    `PrintParameterName` TEXT,
    `PrintParameterType` TEXT,
    `Value` TEXT
);

CREATE TABLE `PrintService` (
    `IDPrintService` CHAR(36) NOT NULL PRIMARY KEY,
    `PrintServiceName` TEXT
);

CREATE TABLE `PrintTable` (
    `IDPrintTable` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPrintPage` CHAR(36),
    `PrintTableName` TEXT,
    `IDPrintDataSource` CHAR(36),
    `X` INT,
    `Y` INT,
    `RowHeight` INT
);

CREATE TABLE `PrintTableField` (
    `IDPrintTableField` CHAR(36) NOT NULL PRIMARY KEY,
    `IDPrintTable` CHAR(36),
    `TableFieldName` TEXT,
    `FieldIndex` INT,
    `DataField` TEXT,
    `Width` INT
);

CREATE TABLE `QuocGia` (
    `IDQuocGia` CHAR(36) NOT NULL PRIMARY KEY,
    `TenQuocGia` TEXT
);

CREATE TABLE `RecordSecurity` (
    `IDRecordSecurity` CHAR(36) NOT NULL PRIMARY KEY,
    `RSIDRow` CHAR(36),
    `RSTable` TEXT,
    `RSIDGroupUser` CHAR(36),
    `RSSecurityLevel` INT
);

CREATE TABLE `Site` (
    `IDSite` CHAR(36) NOT NULL PRIMARY KEY,
    `TenSite` TEXT,
    `WebSevice` TEXT,
    `IsHead` INT
);

CREATE TABLE `Sync` (
    `IDSync` CHAR(36) NOT NULL PRIMARY KEY,
    `IDSite` CHAR(36),
    `InTime` DATETIME(3)
);

CREATE TABLE `SyncDetail` (
    `IDSyncDetail` CHAR(36) NOT NULL PRIMARY KEY,
    `IDSync` CHAR(36),
    `IDRow` CHAR(36),
    `UpdateTable` TEXT,
    `UpdateType` INT,
    `InOrder` INT,
    `WhereCondition` TEXT
);

CREATE TABLE `TienDichVu` (
    `IDTienDichVu` CHAR(36) NOT NULL PRIMARY KEY,
    `IDLoaiPL` CHAR(36),
    `Ngay` DATETIME(3),
    `TienDV` DOUBLE
);

CREATE TABLE `TienTe` (
    `IDTienTe` CHAR(36) NOT NULL PRIMARY KEY,
    `TenTienTe` TEXT
);

CREATE TABLE `Tinh` (
    `IDTinh` CHAR(36) NOT NULL PRIMARY KEY,
    `TenTinh` TEXT,
    `IDQuocGia` CHAR(36)
);

CREATE TABLE `TinhTrangCV` (
    `IDTinhTrangCV` CHAR(36) NOT NULL PRIMARY KEY,
    `TenTinhTrangCV` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `TinhTrangDonHang` (
    `IDTinhTrangDonHang` CHAR(36) NOT NULL PRIMARY KEY,
    `TenTinhTrangDonHang` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `TinhTrangKhieuNai` (
    `IDTinhTrangKhieuNai` CHAR(36) NOT NULL PRIMARY KEY,
    `TenTinhTrangKhieuNai` TEXT,
    `GhiChu` TEXT
);

CREATE TABLE `User` (
    `IDUser` CHAR(36) NOT NULL PRIMARY KEY,
    `Username` TEXT,
    `Password` TEXT,
    `Name` TEXT,
    `Department` TEXT,
    `Position` TEXT,
    `Address` TEXT,
    `IDCity` CHAR(36),
    `Phone` TEXT,
    `BankAccount` TEXT,
    `Email` TEXT,
    `Note` TEXT,
    `IDGroupUser` CHAR(36),
    `AdminGroup` INT
);

CREATE TABLE `UserPermission` (
    `IDUserPermission` CHAR(36) NOT NULL PRIMARY KEY,
    `IDUser` CHAR(36),
    `IDPermission` CHAR(36)
);
