-- The usp_extend_* procedures of users, permissions, work, orders, complaints, logs, print pages and the
-- summary report (UserDAO, UserPermissionDAO, CongViecDAO, DonHangDAO, KhieuNaiDAO, LogDAO, PrintPageDAO,
-- ReportDAO). Values go in as parameters; only Dynamic (and the NoImage select's where and order) is pasted
-- into a statement text.

DELIMITER //

CREATE PROCEDURE usp_extend_UserLogin(IN `Username` TEXT, IN `Password` TEXT)
BEGIN
    SELECT `User`.* FROM `User`
    WHERE `User`.`Username` = `Username` AND `User`.`Password` = `Password` COLLATE utf8mb4_nopad_bin;
END //

CREATE PROCEDURE usp_extend_SelectUserCondition(
    IN `GroupUserName` TEXT,
    IN `UserName` TEXT,
    IN `Name` TEXT,
    IN `Department` TEXT)
BEGIN
    SELECT `User`.*, `GroupUser`.`GROUPUSERNAME`
    FROM `User`
    LEFT JOIN `GroupUser` ON `GroupUser`.`IDGROUPUSER` = `User`.`IDGroupUser`
    WHERE fn_TextHas(`GroupUser`.`GROUPUSERNAME`, `GroupUserName`)
      AND fn_TextHas(`User`.`Username`, `UserName`)
      AND fn_TextHas(`User`.`Name`, `Name`)
      AND fn_TextHas(`User`.`Department`, `Department`);
END //

CREATE PROCEDURE usp_extend_SelectUserPermissionCondition(IN `IDUser` CHAR(36), IN `FormName` TEXT)
BEGIN
    SELECT `Permission`.* FROM `Permission`
    WHERE `Permission`.`FormName` = `FormName`
      AND (`Permission`.`IDPermission` IN (
               SELECT `UserPermission`.`IDPermission` FROM `UserPermission`
               WHERE `UserPermission`.`IDUser` = `IDUser`)
           OR `Permission`.`IDPermission` IN (
               SELECT `GroupUserPermission`.`IDPermission` FROM `GroupUserPermission`
               JOIN `User` ON `User`.`IDGroupUser` = `GroupUserPermission`.`IDGroupUser`
               WHERE `User`.`IDUser` = `IDUser`));
END //

CREATE PROCEDURE usp_extend_SelectCongViecCondition(
    IN `IDUser` CHAR(36),
    IN `TenLoaiKH` TEXT,
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `TenLoaiCV` TEXT,
    IN `TenTinhTrangCV` TEXT,
    IN `MucUuTien` TEXT,
    IN `TenNguoiThucHien` TEXT,
    IN `TenNguoiLap` TEXT,
    IN `Ngay` TEXT,
    IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT `CongViec`.*, `KhachHang`.`MaKH`, `KhachHang`.`TenKH`, `LoaiKH`.`TenLoaiKh`, `LoaiCV`.`TenLoaiCV`,
                `TinhTrangCV`.`TenTinhTrangCV`, `NguoiThucHien`.`Name` AS `TenNguoiThucHien`, `NguoiLap`.`Name` AS `TenNguoiLap`
         FROM `CongViec`
         LEFT JOIN `KhachHang` ON `KhachHang`.`IDKhachHang` = `CongViec`.`IDKhachHangLQ`
         LEFT JOIN `LoaiKH` ON `LoaiKH`.`IDLoaiKH` = `KhachHang`.`IDLoaiKH`
         LEFT JOIN `LoaiCV` ON `LoaiCV`.`IDLoaiCV` = `CongViec`.`IDLoaiCV`
         LEFT JOIN `TinhTrangCV` ON `TinhTrangCV`.`IDTinhTrangCV` = `CongViec`.`IDTinhTrang`
         LEFT JOIN `User` AS `NguoiThucHien` ON `NguoiThucHien`.`IDUser` = `CongViec`.`IDNguoiThucHien`
         LEFT JOIN `User` AS `NguoiLap` ON `NguoiLap`.`IDUser` = `CongViec`.`IDNguoiLap`
         WHERE (IFNULL(?, ''00000000-0000-0000-0000-000000000000'') = ''00000000-0000-0000-0000-000000000000''
                OR ? IN (`CongViec`.`IDNguoiLap`, `CongViec`.`IDNguoiThucHien`))
           AND fn_TextHas(`LoaiKH`.`TenLoaiKh`, ?)
           AND fn_TextHas(`KhachHang`.`MaKH`, ?)
           AND fn_TextHas(`KhachHang`.`TenKH`, ?)
           AND fn_TextHas(`LoaiCV`.`TenLoaiCV`, ?)
           AND fn_TextHas(`TinhTrangCV`.`TenTinhTrangCV`, ?)
           AND (IFNULL(?, '''') = '''' OR `CongViec`.`MucUuTien` = ?)
           AND fn_TextHas(`NguoiThucHien`.`Name`, ?)
           AND fn_TextHas(`NguoiLap`.`Name`, ?)
           AND fn_DateHas(`CongViec`.`NgayBatDau`, ?)',
        fn_AndDynamic(`Dynamic`));
    EXECUTE IMMEDIATE statement USING `IDUser`, `IDUser`, `TenLoaiKH`, `MaKH`, `TenKH`, `TenLoaiCV`,
        `TenTinhTrangCV`, `MucUuTien`, `MucUuTien`, `TenNguoiThucHien`, `TenNguoiLap`, `Ngay`;
END //

-- The orders of both DonHang searches; an empty filter keeps every row.
CREATE PROCEDURE usp_extend_SelectDonHangOf(
    IN `SoDonHang` TEXT,
    IN `TenLoaiKH` TEXT,
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `TenLoaiDV` TEXT,
    IN `TenNguoiXuLy` TEXT,
    IN `Ngay` TEXT,
    IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT `DonHang`.*, `KhachHang`.`MaKH`, `KhachHang`.`TenKH`, `LoaiKH`.`TenLoaiKh`, `LoaiDV`.`TenLoaiDV`,
                `TinhTrangDonHang`.`TenTinhTrangDonHang`, `NguoiXuLy`.`Name` AS `TenNguoiXuLy`
         FROM `DonHang`
         LEFT JOIN `KhachHang` ON `KhachHang`.`IDKhachHang` = `DonHang`.`IDKhachHang`
         LEFT JOIN `LoaiKH` ON `LoaiKH`.`IDLoaiKH` = `KhachHang`.`IDLoaiKH`
         LEFT JOIN `LoaiDV` ON `LoaiDV`.`IDLoaiDV` = `DonHang`.`IDLoaiDV`
         LEFT JOIN `TinhTrangDonHang` ON `TinhTrangDonHang`.`IDTinhTrangDonHang` = `DonHang`.`IDTinhTrangDonHang`
         LEFT JOIN `User` AS `NguoiXuLy` ON `NguoiXuLy`.`IDUser` = `DonHang`.`IDNguoiXuLy`
         WHERE fn_TextHas(`DonHang`.`SoDonHang`, ?)
           AND fn_TextHas(`LoaiKH`.`TenLoaiKh`, ?)
           AND fn_TextHas(`KhachHang`.`MaKH`, ?)
           AND fn_TextHas(`KhachHang`.`TenKH`, ?)
           AND fn_TextHas(`LoaiDV`.`TenLoaiDV`, ?)
           AND fn_TextHas(`NguoiXuLy`.`Name`, ?)
           AND fn_DateHas(`DonHang`.`NgayTiepNhan`, ?)',
        fn_AndDynamic(`Dynamic`));
    EXECUTE IMMEDIATE statement USING `SoDonHang`, `TenLoaiKH`, `MaKH`, `TenKH`, `TenLoaiDV`, `TenNguoiXuLy`, `Ngay`;
END //

CREATE PROCEDURE usp_extend_SelectDonHangCondition(
    IN `TenLoaiKH` TEXT,
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `TenLoaiDV` TEXT,
    IN `TenNguoiXuLy` TEXT,
    IN `Ngay` TEXT,
    IN `Dynamic` TEXT)
    CALL usp_extend_SelectDonHangOf('', `TenLoaiKH`, `MaKH`, `TenKH`, `TenLoaiDV`, `TenNguoiXuLy`, `Ngay`, `Dynamic`) //

CREATE PROCEDURE usp_extend_SelectDonHangThongKe(
    IN `SoDonHang` TEXT,
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `NgayTiepNhan` TEXT,
    IN `Dynamic` TEXT)
    CALL usp_extend_SelectDonHangOf(`SoDonHang`, '', `MaKH`, `TenKH`, '', '', `NgayTiepNhan`, `Dynamic`) //

CREATE PROCEDURE usp_extend_SelectKhieuNaiCondition(
    IN `TenLoaiKH` TEXT,
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `TenLoaiDV` TEXT,
    IN `TenTinhTrangKhieuNai` TEXT,
    IN `TenNguoiThucHien` TEXT,
    IN `Ngay` TEXT,
    IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT `KhieuNai`.*, `KhachHang`.`MaKH`, `KhachHang`.`TenKH`, `LoaiKH`.`TenLoaiKh`, `LoaiDV`.`TenLoaiDV`,
                `TinhTrangKhieuNai`.`TenTinhTrangKhieuNai`, `NguoiThucHien`.`Name` AS `TenNguoiThucHien`
         FROM `KhieuNai`
         LEFT JOIN `KhachHang` ON `KhachHang`.`IDKhachHang` = `KhieuNai`.`IDKhachHang`
         LEFT JOIN `LoaiKH` ON `LoaiKH`.`IDLoaiKH` = `KhachHang`.`IDLoaiKH`
         LEFT JOIN `LoaiDV` ON `LoaiDV`.`IDLoaiDV` = `KhieuNai`.`IDLoaiDV`
         LEFT JOIN `TinhTrangKhieuNai` ON `TinhTrangKhieuNai`.`IDTinhTrangKhieuNai` = `KhieuNai`.`IDTinhTrang`
         LEFT JOIN `User` AS `NguoiThucHien` ON `NguoiThucHien`.`IDUser` = `KhieuNai`.`IDNguoiThucHien`
         WHERE fn_TextHas(`LoaiKH`.`TenLoaiKh`, ?)
           AND fn_TextHas(`KhachHang`.`MaKH`, ?)
           AND fn_TextHas(`KhachHang`.`TenKH`, ?)
           AND fn_TextHas(`LoaiDV`.`TenLoaiDV`, ?)
           AND fn_TextHas(`TinhTrangKhieuNai`.`TenTinhTrangKhieuNai`, ?)
           AND fn_TextHas(`NguoiThucHien`.`Name`, ?)
           AND fn_DateHas(`KhieuNai`.`NgayTiepNhan`, ?)',
        fn_AndDynamic(`Dynamic`));
    EXECUTE IMMEDIATE statement USING `TenLoaiKH`, `MaKH`, `TenKH`, `TenLoaiDV`, `TenTinhTrangKhieuNai`,
        `TenNguoiThucHien`, `Ngay`;
END //

CREATE PROCEDURE usp_extend_SelectKhieuNaiThongKe(
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `NgayTiepNhan` TEXT,
    IN `Dynamic` TEXT)
    CALL usp_extend_SelectKhieuNaiCondition('', `MaKH`, `TenKH`, '', '', '', `NgayTiepNhan`, `Dynamic`) //

CREATE PROCEDURE usp_extend_SelectLogCondition(IN `TableName` TEXT, IN `RowID` CHAR(36))
BEGIN
    SELECT `Log`.* FROM `Log`
    WHERE `Log`.`Table` = `TableName` AND `Log`.`IDRow` = `RowID`
    ORDER BY `Log`.`NgayUpdate` DESC;
END //

CREATE PROCEDURE usp_extend_SelectPrintPageDynamicNoImage(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT `IDPrintPage`, `IDPrintService`, `PrintPageName`, `PageIndex`, `IDPrintDataSource` FROM `PrintPage`',
        fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_extend_Report_BaoCaoTongHop(IN `From` DATETIME, IN `To` DATETIME)
BEGIN
    SELECT `LoaiDV`.`IDLoaiDV`, `LoaiDV`.`TenLoaiDV`,
        (SELECT COUNT(*) FROM `HopDong`
         WHERE `HopDong`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND DATE(`HopDong`.`NgayKy`) BETWEEN DATE(`From`) AND DATE(`To`)) AS `SoHopDongMoi`,
        (SELECT COUNT(*) FROM `HopDong`
         WHERE `HopDong`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND DATE(`HopDong`.`NgayThanhLy`) BETWEEN DATE(`From`) AND DATE(`To`)) AS `SoHopDongThanhLy`,
        (SELECT IFNULL(SUM(`HopDong`.`TienDV`), 0) FROM `HopDong`
         WHERE `HopDong`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND DATE(`HopDong`.`NgayKy`) BETWEEN DATE(`From`) AND DATE(`To`)) AS `TongTienDV`,
        (SELECT COUNT(*) FROM `DonHang`
         WHERE `DonHang`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND DATE(`DonHang`.`NgayTiepNhan`) BETWEEN DATE(`From`) AND DATE(`To`)) AS `SoDonHang`,
        (SELECT COUNT(*) FROM `KhieuNai`
         WHERE `KhieuNai`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND DATE(`KhieuNai`.`NgayTiepNhan`) BETWEEN DATE(`From`) AND DATE(`To`)) AS `SoKhieuNai`
    FROM `LoaiDV`
    ORDER BY `LoaiDV`.`TenLoaiDV`;
END //

DELIMITER ;
