-- The usp_extend_* procedures of users, permissions, work, orders, complaints, logs, print pages and the
-- summary report (UserDAO, UserPermissionDAO, CongViecDAO, DonHangDAO, KhieuNaiDAO, LogDAO, PrintPageDAO,
-- ReportDAO). Values go in as parameters; only Dynamic (and the NoImage select's where and order) is pasted
-- into a statement text.

DELIMITER //

CREATE PROCEDURE usp_extend_UserLogin(IN `Username` TEXT, IN `Password` TEXT)
BEGIN
    SELECT `User`.* FROM `User`
    WHERE `User`.`Username` = `Username` AND `User`.`Password` = `Password`;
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
    WHERE (IFNULL(`GroupUserName`, '') = '' OR `GroupUser`.`GROUPUSERNAME` LIKE CONCAT('%', `GroupUserName`, '%'))
      AND (IFNULL(`UserName`, '') = '' OR `User`.`Username` LIKE CONCAT('%', `UserName`, '%'))
      AND (IFNULL(`Name`, '') = '' OR `User`.`Name` LIKE CONCAT('%', `Name`, '%'))
      AND (IFNULL(`Department`, '') = '' OR `User`.`Department` LIKE CONCAT('%', `Department`, '%'));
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
           AND (IFNULL(?, '''') = '''' OR `LoaiKH`.`TenLoaiKh` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`MaKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`TenKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `LoaiCV`.`TenLoaiCV` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `TinhTrangCV`.`TenTinhTrangCV` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `CongViec`.`MucUuTien` = ?)
           AND (IFNULL(?, '''') = '''' OR `NguoiThucHien`.`Name` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `NguoiLap`.`Name` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR DATE_FORMAT(`CongViec`.`NgayBatDau`, ''%d/%m/%Y'') LIKE CONCAT(''%'', ?, ''%''))',
        IF(IFNULL(`Dynamic`, '') = '', '', CONCAT(' AND (', `Dynamic`, ')')));
    EXECUTE IMMEDIATE statement USING `IDUser`, `IDUser`, `TenLoaiKH`, `TenLoaiKH`, `MaKH`, `MaKH`, `TenKH`, `TenKH`,
        `TenLoaiCV`, `TenLoaiCV`, `TenTinhTrangCV`, `TenTinhTrangCV`, `MucUuTien`, `MucUuTien`,
        `TenNguoiThucHien`, `TenNguoiThucHien`, `TenNguoiLap`, `TenNguoiLap`, `Ngay`, `Ngay`;
END //

CREATE PROCEDURE usp_extend_SelectDonHangCondition(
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
         WHERE (IFNULL(?, '''') = '''' OR `LoaiKH`.`TenLoaiKh` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`MaKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`TenKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `LoaiDV`.`TenLoaiDV` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `NguoiXuLy`.`Name` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR DATE_FORMAT(`DonHang`.`NgayTiepNhan`, ''%d/%m/%Y'') LIKE CONCAT(''%'', ?, ''%''))',
        IF(IFNULL(`Dynamic`, '') = '', '', CONCAT(' AND (', `Dynamic`, ')')));
    EXECUTE IMMEDIATE statement USING `TenLoaiKH`, `TenLoaiKH`, `MaKH`, `MaKH`, `TenKH`, `TenKH`,
        `TenLoaiDV`, `TenLoaiDV`, `TenNguoiXuLy`, `TenNguoiXuLy`, `Ngay`, `Ngay`;
END //

CREATE PROCEDURE usp_extend_SelectDonHangThongKe(
    IN `SoDonHang` TEXT,
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `NgayTiepNhan` TEXT,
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
         WHERE (IFNULL(?, '''') = '''' OR `DonHang`.`SoDonHang` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`MaKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`TenKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR DATE_FORMAT(`DonHang`.`NgayTiepNhan`, ''%d/%m/%Y'') LIKE CONCAT(''%'', ?, ''%''))',
        IF(IFNULL(`Dynamic`, '') = '', '', CONCAT(' AND (', `Dynamic`, ')')));
    EXECUTE IMMEDIATE statement USING `SoDonHang`, `SoDonHang`, `MaKH`, `MaKH`, `TenKH`, `TenKH`,
        `NgayTiepNhan`, `NgayTiepNhan`;
END //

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
         WHERE (IFNULL(?, '''') = '''' OR `LoaiKH`.`TenLoaiKh` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`MaKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`TenKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `LoaiDV`.`TenLoaiDV` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `TinhTrangKhieuNai`.`TenTinhTrangKhieuNai` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `NguoiThucHien`.`Name` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR DATE_FORMAT(`KhieuNai`.`NgayTiepNhan`, ''%d/%m/%Y'') LIKE CONCAT(''%'', ?, ''%''))',
        IF(IFNULL(`Dynamic`, '') = '', '', CONCAT(' AND (', `Dynamic`, ')')));
    EXECUTE IMMEDIATE statement USING `TenLoaiKH`, `TenLoaiKH`, `MaKH`, `MaKH`, `TenKH`, `TenKH`,
        `TenLoaiDV`, `TenLoaiDV`, `TenTinhTrangKhieuNai`, `TenTinhTrangKhieuNai`,
        `TenNguoiThucHien`, `TenNguoiThucHien`, `Ngay`, `Ngay`;
END //

CREATE PROCEDURE usp_extend_SelectKhieuNaiThongKe(
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `NgayTiepNhan` TEXT,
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
         WHERE (IFNULL(?, '''') = '''' OR `KhachHang`.`MaKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR `KhachHang`.`TenKH` LIKE CONCAT(''%'', ?, ''%''))
           AND (IFNULL(?, '''') = '''' OR DATE_FORMAT(`KhieuNai`.`NgayTiepNhan`, ''%d/%m/%Y'') LIKE CONCAT(''%'', ?, ''%''))',
        IF(IFNULL(`Dynamic`, '') = '', '', CONCAT(' AND (', `Dynamic`, ')')));
    EXECUTE IMMEDIATE statement USING `MaKH`, `MaKH`, `TenKH`, `TenKH`, `NgayTiepNhan`, `NgayTiepNhan`;
END //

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
         WHERE `HopDong`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND `HopDong`.`NgayKy` BETWEEN `From` AND `To`) AS `SoHopDongMoi`,
        (SELECT COUNT(*) FROM `HopDong`
         WHERE `HopDong`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND `HopDong`.`NgayThanhLy` BETWEEN `From` AND `To`) AS `SoHopDongThanhLy`,
        (SELECT IFNULL(SUM(`HopDong`.`TienDV`), 0) FROM `HopDong`
         WHERE `HopDong`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND `HopDong`.`NgayKy` BETWEEN `From` AND `To`) AS `TongTienDV`,
        (SELECT COUNT(*) FROM `DonHang`
         WHERE `DonHang`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND `DonHang`.`NgayTiepNhan` BETWEEN `From` AND `To`) AS `SoDonHang`,
        (SELECT COUNT(*) FROM `KhieuNai`
         WHERE `KhieuNai`.`IDLoaiDV` = `LoaiDV`.`IDLoaiDV` AND `KhieuNai`.`NgayTiepNhan` BETWEEN `From` AND `To`) AS `SoKhieuNai`
    FROM `LoaiDV`
    ORDER BY `LoaiDV`.`TenLoaiDV`;
END //

DELIMITER ;
