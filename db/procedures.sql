-- The six procedures that each entity's DAO calls, the two functions that build their dynamic WHERE
-- and ORDER BY clauses (an empty text adds none), and the filters that the usp_extend_* searches share.
-- Inside a procedure an unqualified name that is both a parameter and a column means the parameter, so
-- columns are qualified or set through VALUES().

DELIMITER //

CREATE FUNCTION fn_Where(WhereCondition TEXT) RETURNS TEXT DETERMINISTIC
    RETURN IF(IFNULL(WhereCondition, '') = '', '', CONCAT(' WHERE ', WhereCondition)) //

CREATE FUNCTION fn_OrderBy(OrderByExpression TEXT) RETURNS TEXT DETERMINISTIC
    RETURN IF(IFNULL(OrderByExpression, '') = '', '', CONCAT(' ORDER BY ', OrderByExpression)) //

-- Filters shared by the usp_extend_* searches. A text filter keeps every row when it is empty or NULL; a
-- date filter matches the date written as dd/mm/yyyy, so "2024", "03/2024" and "15/03/2024" all work;
-- a range includes both ends and has no upper bound when Den is 0 or less.
CREATE FUNCTION fn_TextHas(Col TEXT, Val TEXT) RETURNS BOOLEAN DETERMINISTIC
    RETURN IFNULL(Val, '') = '' OR Col LIKE CONCAT('%', Val, '%') //

CREATE FUNCTION fn_DateHas(Col DATETIME(3), Val TEXT) RETURNS BOOLEAN DETERMINISTIC
    RETURN IFNULL(Val, '') = '' OR DATE_FORMAT(Col, '%d/%m/%Y') LIKE CONCAT('%', Val, '%') //

CREATE FUNCTION fn_InRange(Col DOUBLE, Tu DOUBLE, Den DOUBLE) RETURNS BOOLEAN DETERMINISTIC
    RETURN Col >= Tu AND (Den <= 0 OR Col <= Den) //

-- The caller's own condition, as ' AND (<Dynamic>)', or nothing when it is empty.
CREATE FUNCTION fn_AndDynamic(Dynamic TEXT) RETURNS TEXT DETERMINISTIC
    RETURN IF(IFNULL(Dynamic, '') = '', '', CONCAT(' AND (', Dynamic, ')')) //

CREATE PROCEDURE usp_InsertActionLog(
    IN `IDActionLog` CHAR(36),
    IN `Username` TEXT,
    IN `ActionLogName` TEXT,
    IN `ActionLogTime` DATETIME(3))
BEGIN
    INSERT INTO `ActionLog` (`IDActionLog`, `Username`, `ActionLogName`, `ActionLogTime`)
    VALUES (`IDActionLog`, `Username`, `ActionLogName`, `ActionLogTime`);
END //

CREATE PROCEDURE usp_InsertUpdateActionLog(
    IN `IDActionLog` CHAR(36),
    IN `Username` TEXT,
    IN `ActionLogName` TEXT,
    IN `ActionLogTime` DATETIME(3))
BEGIN
    INSERT INTO `ActionLog` (`IDActionLog`, `Username`, `ActionLogName`, `ActionLogTime`)
    VALUES (`IDActionLog`, `Username`, `ActionLogName`, `ActionLogTime`)
    ON DUPLICATE KEY UPDATE
        `Username` = VALUES(`Username`),
        `ActionLogName` = VALUES(`ActionLogName`),
        `ActionLogTime` = VALUES(`ActionLogTime`);
END //

CREATE PROCEDURE usp_DeleteActionLog(IN `IDActionLog` CHAR(36))
BEGIN
    DELETE FROM `ActionLog` WHERE `ActionLog`.`IDActionLog` = `IDActionLog`;
END //

CREATE PROCEDURE usp_DeleteActionLogDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `ActionLog`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectActionLogAll()
BEGIN
    SELECT * FROM `ActionLog`;
END //

CREATE PROCEDURE usp_SelectActionLogDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `ActionLog`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertChucDanh(
    IN `IDChucDanh` CHAR(36),
    IN `TenChucDanh` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ChucDanh` (`IDChucDanh`, `TenChucDanh`, `GhiChu`)
    VALUES (`IDChucDanh`, `TenChucDanh`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateChucDanh(
    IN `IDChucDanh` CHAR(36),
    IN `TenChucDanh` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ChucDanh` (`IDChucDanh`, `TenChucDanh`, `GhiChu`)
    VALUES (`IDChucDanh`, `TenChucDanh`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenChucDanh` = VALUES(`TenChucDanh`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteChucDanh(IN `IDChucDanh` CHAR(36))
BEGIN
    DELETE FROM `ChucDanh` WHERE `ChucDanh`.`IDChucDanh` = `IDChucDanh`;
END //

CREATE PROCEDURE usp_DeleteChucDanhDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `ChucDanh`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectChucDanhAll()
BEGIN
    SELECT * FROM `ChucDanh`;
END //

CREATE PROCEDURE usp_SelectChucDanhDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `ChucDanh`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertChucVu(
    IN `IDChucVu` CHAR(36),
    IN `TenChucVu` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ChucVu` (`IDChucVu`, `TenChucVu`, `GhiChu`)
    VALUES (`IDChucVu`, `TenChucVu`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateChucVu(
    IN `IDChucVu` CHAR(36),
    IN `TenChucVu` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ChucVu` (`IDChucVu`, `TenChucVu`, `GhiChu`)
    VALUES (`IDChucVu`, `TenChucVu`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenChucVu` = VALUES(`TenChucVu`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteChucVu(IN `IDChucVu` CHAR(36))
BEGIN
    DELETE FROM `ChucVu` WHERE `ChucVu`.`IDChucVu` = `IDChucVu`;
END //

CREATE PROCEDURE usp_DeleteChucVuDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `ChucVu`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectChucVuAll()
BEGIN
    SELECT * FROM `ChucVu`;
END //

CREATE PROCEDURE usp_SelectChucVuDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `ChucVu`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertChungLoaiThietBi(
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `TenChungLoaiThietBi` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ChungLoaiThietBi` (`IDChungLoaiThietBi`, `TenChungLoaiThietBi`, `GhiChu`)
    VALUES (`IDChungLoaiThietBi`, `TenChungLoaiThietBi`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateChungLoaiThietBi(
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `TenChungLoaiThietBi` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ChungLoaiThietBi` (`IDChungLoaiThietBi`, `TenChungLoaiThietBi`, `GhiChu`)
    VALUES (`IDChungLoaiThietBi`, `TenChungLoaiThietBi`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenChungLoaiThietBi` = VALUES(`TenChungLoaiThietBi`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteChungLoaiThietBi(IN `IDChungLoaiThietBi` CHAR(36))
BEGIN
    DELETE FROM `ChungLoaiThietBi` WHERE `ChungLoaiThietBi`.`IDChungLoaiThietBi` = `IDChungLoaiThietBi`;
END //

CREATE PROCEDURE usp_DeleteChungLoaiThietBiDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `ChungLoaiThietBi`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectChungLoaiThietBiAll()
BEGIN
    SELECT * FROM `ChungLoaiThietBi`;
END //

CREATE PROCEDURE usp_SelectChungLoaiThietBiDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `ChungLoaiThietBi`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertCongViec(
    IN `IDCongViec` CHAR(36),
    IN `ChuDe` TEXT,
    IN `IDKhachHangLQ` CHAR(36),
    IN `MucUuTien` INT,
    IN `IDLoaiCV` CHAR(36),
    IN `IDTinhTrang` CHAR(36),
    IN `NgayBatDau` DATETIME(3),
    IN `NgayKetThuc` DATETIME(3),
    IN `NgayHetHan` DATETIME(3),
    IN `IDNguoiLap` CHAR(36),
    IN `IDNguoiThucHien` CHAR(36),
    IN `GhiChu` TEXT,
    IN `IDCongViecMe` CHAR(36),
    IN `NoiDung` TEXT,
    IN `TienDo` DOUBLE,
    IN `IDLienQuan` CHAR(36),
    IN `LoaiLQ` INT)
BEGIN
    INSERT INTO `CongViec` (`IDCongViec`, `ChuDe`, `IDKhachHangLQ`, `MucUuTien`, `IDLoaiCV`, `IDTinhTrang`, `NgayBatDau`, `NgayKetThuc`, `NgayHetHan`, `IDNguoiLap`, `IDNguoiThucHien`, `GhiChu`, `IDCongViecMe`, `NoiDung`, `TienDo`, `IDLienQuan`, `LoaiLQ`)
    VALUES (`IDCongViec`, `ChuDe`, `IDKhachHangLQ`, `MucUuTien`, `IDLoaiCV`, `IDTinhTrang`, `NgayBatDau`, `NgayKetThuc`, `NgayHetHan`, `IDNguoiLap`, `IDNguoiThucHien`, `GhiChu`, `IDCongViecMe`, `NoiDung`, `TienDo`, `IDLienQuan`, `LoaiLQ`);
END //

CREATE PROCEDURE usp_InsertUpdateCongViec(
    IN `IDCongViec` CHAR(36),
    IN `ChuDe` TEXT,
    IN `IDKhachHangLQ` CHAR(36),
    IN `MucUuTien` INT,
    IN `IDLoaiCV` CHAR(36),
    IN `IDTinhTrang` CHAR(36),
    IN `NgayBatDau` DATETIME(3),
    IN `NgayKetThuc` DATETIME(3),
    IN `NgayHetHan` DATETIME(3),
    IN `IDNguoiLap` CHAR(36),
    IN `IDNguoiThucHien` CHAR(36),
    IN `GhiChu` TEXT,
    IN `IDCongViecMe` CHAR(36),
    IN `NoiDung` TEXT,
    IN `TienDo` DOUBLE,
    IN `IDLienQuan` CHAR(36),
    IN `LoaiLQ` INT)
BEGIN
    INSERT INTO `CongViec` (`IDCongViec`, `ChuDe`, `IDKhachHangLQ`, `MucUuTien`, `IDLoaiCV`, `IDTinhTrang`, `NgayBatDau`, `NgayKetThuc`, `NgayHetHan`, `IDNguoiLap`, `IDNguoiThucHien`, `GhiChu`, `IDCongViecMe`, `NoiDung`, `TienDo`, `IDLienQuan`, `LoaiLQ`)
    VALUES (`IDCongViec`, `ChuDe`, `IDKhachHangLQ`, `MucUuTien`, `IDLoaiCV`, `IDTinhTrang`, `NgayBatDau`, `NgayKetThuc`, `NgayHetHan`, `IDNguoiLap`, `IDNguoiThucHien`, `GhiChu`, `IDCongViecMe`, `NoiDung`, `TienDo`, `IDLienQuan`, `LoaiLQ`)
    ON DUPLICATE KEY UPDATE
        `ChuDe` = VALUES(`ChuDe`),
        `IDKhachHangLQ` = VALUES(`IDKhachHangLQ`),
        `MucUuTien` = VALUES(`MucUuTien`),
        `IDLoaiCV` = VALUES(`IDLoaiCV`),
        `IDTinhTrang` = VALUES(`IDTinhTrang`),
        `NgayBatDau` = VALUES(`NgayBatDau`),
        `NgayKetThuc` = VALUES(`NgayKetThuc`),
        `NgayHetHan` = VALUES(`NgayHetHan`),
        `IDNguoiLap` = VALUES(`IDNguoiLap`),
        `IDNguoiThucHien` = VALUES(`IDNguoiThucHien`),
        `GhiChu` = VALUES(`GhiChu`),
        `IDCongViecMe` = VALUES(`IDCongViecMe`),
        `NoiDung` = VALUES(`NoiDung`),
        `TienDo` = VALUES(`TienDo`),
        `IDLienQuan` = VALUES(`IDLienQuan`),
        `LoaiLQ` = VALUES(`LoaiLQ`);
END //

CREATE PROCEDURE usp_DeleteCongViec(IN `IDCongViec` CHAR(36))
BEGIN
    DELETE FROM `CongViec` WHERE `CongViec`.`IDCongViec` = `IDCongViec`;
END //

CREATE PROCEDURE usp_DeleteCongViecDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `CongViec`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectCongViecAll()
BEGIN
    SELECT * FROM `CongViec`;
END //

CREATE PROCEDURE usp_SelectCongViecDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `CongViec`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertCoQuan(
    IN `IDCoQuan` CHAR(36),
    IN `TenCoQuan` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `CoQuan` (`IDCoQuan`, `TenCoQuan`, `GhiChu`)
    VALUES (`IDCoQuan`, `TenCoQuan`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateCoQuan(
    IN `IDCoQuan` CHAR(36),
    IN `TenCoQuan` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `CoQuan` (`IDCoQuan`, `TenCoQuan`, `GhiChu`)
    VALUES (`IDCoQuan`, `TenCoQuan`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenCoQuan` = VALUES(`TenCoQuan`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteCoQuan(IN `IDCoQuan` CHAR(36))
BEGIN
    DELETE FROM `CoQuan` WHERE `CoQuan`.`IDCoQuan` = `IDCoQuan`;
END //

CREATE PROCEDURE usp_DeleteCoQuanDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `CoQuan`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectCoQuanAll()
BEGIN
    SELECT * FROM `CoQuan`;
END //

CREATE PROCEDURE usp_SelectCoQuanDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `CoQuan`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertDataGridColumnSize(
    IN `IDDataGridColumnSize` CHAR(36),
    IN `IDUser` CHAR(36),
    IN `FormName` TEXT,
    IN `DataGridViewName` TEXT,
    IN `ColumnName` TEXT,
    IN `ColumnText` TEXT,
    IN `ColumnOrder` INT,
    IN `ColumnSize` INT,
    IN `ColumnVisible` INT)
BEGIN
    INSERT INTO `DataGridColumnSize` (`IDDataGridColumnSize`, `IDUser`, `FormName`, `DataGridViewName`, `ColumnName`, `ColumnText`, `ColumnOrder`, `ColumnSize`, `ColumnVisible`)
    VALUES (`IDDataGridColumnSize`, `IDUser`, `FormName`, `DataGridViewName`, `ColumnName`, `ColumnText`, `ColumnOrder`, `ColumnSize`, `ColumnVisible`);
END //

CREATE PROCEDURE usp_InsertUpdateDataGridColumnSize(
    IN `IDDataGridColumnSize` CHAR(36),
    IN `IDUser` CHAR(36),
    IN `FormName` TEXT,
    IN `DataGridViewName` TEXT,
    IN `ColumnName` TEXT,
    IN `ColumnText` TEXT,
    IN `ColumnOrder` INT,
    IN `ColumnSize` INT,
    IN `ColumnVisible` INT)
BEGIN
    INSERT INTO `DataGridColumnSize` (`IDDataGridColumnSize`, `IDUser`, `FormName`, `DataGridViewName`, `ColumnName`, `ColumnText`, `ColumnOrder`, `ColumnSize`, `ColumnVisible`)
    VALUES (`IDDataGridColumnSize`, `IDUser`, `FormName`, `DataGridViewName`, `ColumnName`, `ColumnText`, `ColumnOrder`, `ColumnSize`, `ColumnVisible`)
    ON DUPLICATE KEY UPDATE
        `IDUser` = VALUES(`IDUser`),
        `FormName` = VALUES(`FormName`),
        `DataGridViewName` = VALUES(`DataGridViewName`),
        `ColumnName` = VALUES(`ColumnName`),
        `ColumnText` = VALUES(`ColumnText`),
        `ColumnOrder` = VALUES(`ColumnOrder`),
        `ColumnSize` = VALUES(`ColumnSize`),
        `ColumnVisible` = VALUES(`ColumnVisible`);
END //

CREATE PROCEDURE usp_DeleteDataGridColumnSize(IN `IDDataGridColumnSize` CHAR(36))
BEGIN
    DELETE FROM `DataGridColumnSize` WHERE `DataGridColumnSize`.`IDDataGridColumnSize` = `IDDataGridColumnSize`;
END //

CREATE PROCEDURE usp_DeleteDataGridColumnSizeDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `DataGridColumnSize`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectDataGridColumnSizeAll()
BEGIN
    SELECT * FROM `DataGridColumnSize`;
END //

CREATE PROCEDURE usp_SelectDataGridColumnSizeDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `DataGridColumnSize`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertDonHang(
    IN `IDDonHang` CHAR(36),
    IN `SoDonHang` TEXT,
    IN `NgayTiepNhan` DATETIME(3),
    IN `IDKhachHang` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `NoiDung` TEXT,
    IN `IDNguoiXuLy` CHAR(36),
    IN `IDTinhTrangDonHang` CHAR(36),
    IN `GhiChu` TEXT,
    IN `Tien` DOUBLE,
    IN `ChiPhi` DOUBLE,
    IN `IDNguoiThucHien` CHAR(36))
BEGIN
    INSERT INTO `DonHang` (`IDDonHang`, `SoDonHang`, `NgayTiepNhan`, `IDKhachHang`, `IDLoaiDV`, `NoiDung`, `IDNguoiXuLy`, `IDTinhTrangDonHang`, `GhiChu`, `Tien`, `ChiPhi`, `IDNguoiThucHien`)
    VALUES (`IDDonHang`, `SoDonHang`, `NgayTiepNhan`, `IDKhachHang`, `IDLoaiDV`, `NoiDung`, `IDNguoiXuLy`, `IDTinhTrangDonHang`, `GhiChu`, `Tien`, `ChiPhi`, `IDNguoiThucHien`);
END //

CREATE PROCEDURE usp_InsertUpdateDonHang(
    IN `IDDonHang` CHAR(36),
    IN `SoDonHang` TEXT,
    IN `NgayTiepNhan` DATETIME(3),
    IN `IDKhachHang` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `NoiDung` TEXT,
    IN `IDNguoiXuLy` CHAR(36),
    IN `IDTinhTrangDonHang` CHAR(36),
    IN `GhiChu` TEXT,
    IN `Tien` DOUBLE,
    IN `ChiPhi` DOUBLE,
    IN `IDNguoiThucHien` CHAR(36))
BEGIN
    INSERT INTO `DonHang` (`IDDonHang`, `SoDonHang`, `NgayTiepNhan`, `IDKhachHang`, `IDLoaiDV`, `NoiDung`, `IDNguoiXuLy`, `IDTinhTrangDonHang`, `GhiChu`, `Tien`, `ChiPhi`, `IDNguoiThucHien`)
    VALUES (`IDDonHang`, `SoDonHang`, `NgayTiepNhan`, `IDKhachHang`, `IDLoaiDV`, `NoiDung`, `IDNguoiXuLy`, `IDTinhTrangDonHang`, `GhiChu`, `Tien`, `ChiPhi`, `IDNguoiThucHien`)
    ON DUPLICATE KEY UPDATE
        `SoDonHang` = VALUES(`SoDonHang`),
        `NgayTiepNhan` = VALUES(`NgayTiepNhan`),
        `IDKhachHang` = VALUES(`IDKhachHang`),
        `IDLoaiDV` = VALUES(`IDLoaiDV`),
        `NoiDung` = VALUES(`NoiDung`),
        `IDNguoiXuLy` = VALUES(`IDNguoiXuLy`),
        `IDTinhTrangDonHang` = VALUES(`IDTinhTrangDonHang`),
        `GhiChu` = VALUES(`GhiChu`),
        `Tien` = VALUES(`Tien`),
        `ChiPhi` = VALUES(`ChiPhi`),
        `IDNguoiThucHien` = VALUES(`IDNguoiThucHien`);
END //

CREATE PROCEDURE usp_DeleteDonHang(IN `IDDonHang` CHAR(36))
BEGIN
    DELETE FROM `DonHang` WHERE `DonHang`.`IDDonHang` = `IDDonHang`;
END //

CREATE PROCEDURE usp_DeleteDonHangDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `DonHang`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectDonHangAll()
BEGIN
    SELECT * FROM `DonHang`;
END //

CREATE PROCEDURE usp_SelectDonHangDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `DonHang`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertEmail(
    IN `IDEmail` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `Subject` TEXT,
    IN `FromAddress` TEXT,
    IN `ToAddress` TEXT,
    IN `CC` TEXT,
    IN `HTMLContent` LONGTEXT)
BEGIN
    INSERT INTO `Email` (`IDEmail`, `IDLoaiDV`, `Subject`, `FromAddress`, `ToAddress`, `CC`, `HTMLContent`)
    VALUES (`IDEmail`, `IDLoaiDV`, `Subject`, `FromAddress`, `ToAddress`, `CC`, `HTMLContent`);
END //

CREATE PROCEDURE usp_InsertUpdateEmail(
    IN `IDEmail` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `Subject` TEXT,
    IN `FromAddress` TEXT,
    IN `ToAddress` TEXT,
    IN `CC` TEXT,
    IN `HTMLContent` LONGTEXT)
BEGIN
    INSERT INTO `Email` (`IDEmail`, `IDLoaiDV`, `Subject`, `FromAddress`, `ToAddress`, `CC`, `HTMLContent`)
    VALUES (`IDEmail`, `IDLoaiDV`, `Subject`, `FromAddress`, `ToAddress`, `CC`, `HTMLContent`)
    ON DUPLICATE KEY UPDATE
        `IDLoaiDV` = VALUES(`IDLoaiDV`),
        `Subject` = VALUES(`Subject`),
        `FromAddress` = VALUES(`FromAddress`),
        `ToAddress` = VALUES(`ToAddress`),
        `CC` = VALUES(`CC`),
        `HTMLContent` = VALUES(`HTMLContent`);
END //

CREATE PROCEDURE usp_DeleteEmail(IN `IDEmail` CHAR(36))
BEGIN
    DELETE FROM `Email` WHERE `Email`.`IDEmail` = `IDEmail`;
END //

CREATE PROCEDURE usp_DeleteEmailDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Email`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectEmailAll()
BEGIN
    SELECT * FROM `Email`;
END //

CREATE PROCEDURE usp_SelectEmailDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Email`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertEPIRB(
    IN `IDEPIRB` CHAR(36),
    IN `Code` TEXT,
    IN `IDPLMMSI` CHAR(36),
    IN `IDChungLoaiTB` CHAR(36),
    IN `Serial` TEXT,
    IN `IDNhaSXTB` CHAR(36),
    IN `NgayHetHanPin` DATETIME(3),
    IN `NgayHetHanThietBiPhong` DATETIME(3),
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `EPIRB` (`IDEPIRB`, `Code`, `IDPLMMSI`, `IDChungLoaiTB`, `Serial`, `IDNhaSXTB`, `NgayHetHanPin`, `NgayHetHanThietBiPhong`, `GhiChu`)
    VALUES (`IDEPIRB`, `Code`, `IDPLMMSI`, `IDChungLoaiTB`, `Serial`, `IDNhaSXTB`, `NgayHetHanPin`, `NgayHetHanThietBiPhong`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateEPIRB(
    IN `IDEPIRB` CHAR(36),
    IN `Code` TEXT,
    IN `IDPLMMSI` CHAR(36),
    IN `IDChungLoaiTB` CHAR(36),
    IN `Serial` TEXT,
    IN `IDNhaSXTB` CHAR(36),
    IN `NgayHetHanPin` DATETIME(3),
    IN `NgayHetHanThietBiPhong` DATETIME(3),
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `EPIRB` (`IDEPIRB`, `Code`, `IDPLMMSI`, `IDChungLoaiTB`, `Serial`, `IDNhaSXTB`, `NgayHetHanPin`, `NgayHetHanThietBiPhong`, `GhiChu`)
    VALUES (`IDEPIRB`, `Code`, `IDPLMMSI`, `IDChungLoaiTB`, `Serial`, `IDNhaSXTB`, `NgayHetHanPin`, `NgayHetHanThietBiPhong`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `Code` = VALUES(`Code`),
        `IDPLMMSI` = VALUES(`IDPLMMSI`),
        `IDChungLoaiTB` = VALUES(`IDChungLoaiTB`),
        `Serial` = VALUES(`Serial`),
        `IDNhaSXTB` = VALUES(`IDNhaSXTB`),
        `NgayHetHanPin` = VALUES(`NgayHetHanPin`),
        `NgayHetHanThietBiPhong` = VALUES(`NgayHetHanThietBiPhong`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteEPIRB(IN `IDEPIRB` CHAR(36))
BEGIN
    DELETE FROM `EPIRB` WHERE `EPIRB`.`IDEPIRB` = `IDEPIRB`;
END //

CREATE PROCEDURE usp_DeleteEPIRBDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `EPIRB`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectEPIRBAll()
BEGIN
    SELECT * FROM `EPIRB`;
END //

CREATE PROCEDURE usp_SelectEPIRBDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `EPIRB`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertGroupUser(
    IN `IDGROUPUSER` CHAR(36),
    IN `GROUPUSERNAME` TEXT,
    IN `NOTE` TEXT)
BEGIN
    INSERT INTO `GroupUser` (`IDGROUPUSER`, `GROUPUSERNAME`, `NOTE`)
    VALUES (`IDGROUPUSER`, `GROUPUSERNAME`, `NOTE`);
END //

CREATE PROCEDURE usp_InsertUpdateGroupUser(
    IN `IDGROUPUSER` CHAR(36),
    IN `GROUPUSERNAME` TEXT,
    IN `NOTE` TEXT)
BEGIN
    INSERT INTO `GroupUser` (`IDGROUPUSER`, `GROUPUSERNAME`, `NOTE`)
    VALUES (`IDGROUPUSER`, `GROUPUSERNAME`, `NOTE`)
    ON DUPLICATE KEY UPDATE
        `GROUPUSERNAME` = VALUES(`GROUPUSERNAME`),
        `NOTE` = VALUES(`NOTE`);
END //

CREATE PROCEDURE usp_DeleteGroupUser(IN `IDGROUPUSER` CHAR(36))
BEGIN
    DELETE FROM `GroupUser` WHERE `GroupUser`.`IDGROUPUSER` = `IDGROUPUSER`;
END //

CREATE PROCEDURE usp_DeleteGroupUserDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `GroupUser`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectGroupUserAll()
BEGIN
    SELECT * FROM `GroupUser`;
END //

CREATE PROCEDURE usp_SelectGroupUserDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `GroupUser`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertGroupUserPermission(
    IN `IDGroupUserPermission` CHAR(36),
    IN `IDGroupUser` CHAR(36),
    IN `IDPermission` CHAR(36))
BEGIN
    INSERT INTO `GroupUserPermission` (`IDGroupUserPermission`, `IDGroupUser`, `IDPermission`)
    VALUES (`IDGroupUserPermission`, `IDGroupUser`, `IDPermission`);
END //

CREATE PROCEDURE usp_InsertUpdateGroupUserPermission(
    IN `IDGroupUserPermission` CHAR(36),
    IN `IDGroupUser` CHAR(36),
    IN `IDPermission` CHAR(36))
BEGIN
    INSERT INTO `GroupUserPermission` (`IDGroupUserPermission`, `IDGroupUser`, `IDPermission`)
    VALUES (`IDGroupUserPermission`, `IDGroupUser`, `IDPermission`)
    ON DUPLICATE KEY UPDATE
        `IDGroupUser` = VALUES(`IDGroupUser`),
        `IDPermission` = VALUES(`IDPermission`);
END //

CREATE PROCEDURE usp_DeleteGroupUserPermission(IN `IDGroupUserPermission` CHAR(36))
BEGIN
    DELETE FROM `GroupUserPermission` WHERE `GroupUserPermission`.`IDGroupUserPermission` = `IDGroupUserPermission`;
END //

CREATE PROCEDURE usp_DeleteGroupUserPermissionDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `GroupUserPermission`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectGroupUserPermissionAll()
BEGIN
    SELECT * FROM `GroupUserPermission`;
END //

CREATE PROCEDURE usp_SelectGroupUserPermissionDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `GroupUserPermission`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertHinhThucDV(
    IN `IDHinhThucDV` CHAR(36),
    IN `TenHinhThucDV` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `HinhThucDV` (`IDHinhThucDV`, `TenHinhThucDV`, `GhiChu`)
    VALUES (`IDHinhThucDV`, `TenHinhThucDV`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateHinhThucDV(
    IN `IDHinhThucDV` CHAR(36),
    IN `TenHinhThucDV` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `HinhThucDV` (`IDHinhThucDV`, `TenHinhThucDV`, `GhiChu`)
    VALUES (`IDHinhThucDV`, `TenHinhThucDV`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenHinhThucDV` = VALUES(`TenHinhThucDV`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteHinhThucDV(IN `IDHinhThucDV` CHAR(36))
BEGIN
    DELETE FROM `HinhThucDV` WHERE `HinhThucDV`.`IDHinhThucDV` = `IDHinhThucDV`;
END //

CREATE PROCEDURE usp_DeleteHinhThucDVDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `HinhThucDV`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectHinhThucDVAll()
BEGIN
    SELECT * FROM `HinhThucDV`;
END //

CREATE PROCEDURE usp_SelectHinhThucDVDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `HinhThucDV`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertHopDong(
    IN `IDHopDong` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `IDKhachHang` CHAR(36),
    IN `SoHopDong` TEXT,
    IN `IDTienTe` CHAR(36),
    IN `TyGia` DOUBLE,
    IN `NgayKy` DATETIME(3),
    IN `IDDonViKy` CHAR(36),
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT,
    IN `DaGuiHoaDon` INT,
    IN `GhiChu` TEXT,
    IN `TienDV` DOUBLE,
    IN `TenPhuongTien` TEXT,
    IN `NgayHetHan` DATETIME(3))
BEGIN
    INSERT INTO `HopDong` (`IDHopDong`, `IDLoaiDV`, `IDKhachHang`, `SoHopDong`, `IDTienTe`, `TyGia`, `NgayKy`, `IDDonViKy`, `NgayThanhLy`, `LyDoThanhLy`, `DaGuiHoaDon`, `GhiChu`, `TienDV`, `TenPhuongTien`, `NgayHetHan`)
    VALUES (`IDHopDong`, `IDLoaiDV`, `IDKhachHang`, `SoHopDong`, `IDTienTe`, `TyGia`, `NgayKy`, `IDDonViKy`, `NgayThanhLy`, `LyDoThanhLy`, `DaGuiHoaDon`, `GhiChu`, `TienDV`, `TenPhuongTien`, `NgayHetHan`);
END //

CREATE PROCEDURE usp_InsertUpdateHopDong(
    IN `IDHopDong` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `IDKhachHang` CHAR(36),
    IN `SoHopDong` TEXT,
    IN `IDTienTe` CHAR(36),
    IN `TyGia` DOUBLE,
    IN `NgayKy` DATETIME(3),
    IN `IDDonViKy` CHAR(36),
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT,
    IN `DaGuiHoaDon` INT,
    IN `GhiChu` TEXT,
    IN `TienDV` DOUBLE,
    IN `TenPhuongTien` TEXT,
    IN `NgayHetHan` DATETIME(3))
BEGIN
    INSERT INTO `HopDong` (`IDHopDong`, `IDLoaiDV`, `IDKhachHang`, `SoHopDong`, `IDTienTe`, `TyGia`, `NgayKy`, `IDDonViKy`, `NgayThanhLy`, `LyDoThanhLy`, `DaGuiHoaDon`, `GhiChu`, `TienDV`, `TenPhuongTien`, `NgayHetHan`)
    VALUES (`IDHopDong`, `IDLoaiDV`, `IDKhachHang`, `SoHopDong`, `IDTienTe`, `TyGia`, `NgayKy`, `IDDonViKy`, `NgayThanhLy`, `LyDoThanhLy`, `DaGuiHoaDon`, `GhiChu`, `TienDV`, `TenPhuongTien`, `NgayHetHan`)
    ON DUPLICATE KEY UPDATE
        `IDLoaiDV` = VALUES(`IDLoaiDV`),
        `IDKhachHang` = VALUES(`IDKhachHang`),
        `SoHopDong` = VALUES(`SoHopDong`),
        `IDTienTe` = VALUES(`IDTienTe`),
        `TyGia` = VALUES(`TyGia`),
        `NgayKy` = VALUES(`NgayKy`),
        `IDDonViKy` = VALUES(`IDDonViKy`),
        `NgayThanhLy` = VALUES(`NgayThanhLy`),
        `LyDoThanhLy` = VALUES(`LyDoThanhLy`),
        `DaGuiHoaDon` = VALUES(`DaGuiHoaDon`),
        `GhiChu` = VALUES(`GhiChu`),
        `TienDV` = VALUES(`TienDV`),
        `TenPhuongTien` = VALUES(`TenPhuongTien`),
        `NgayHetHan` = VALUES(`NgayHetHan`);
END //

CREATE PROCEDURE usp_DeleteHopDong(IN `IDHopDong` CHAR(36))
BEGIN
    DELETE FROM `HopDong` WHERE `HopDong`.`IDHopDong` = `IDHopDong`;
END //

CREATE PROCEDURE usp_DeleteHopDongDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `HopDong`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectHopDongAll()
BEGIN
    SELECT * FROM `HopDong`;
END //

CREATE PROCEDURE usp_SelectHopDongDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `HopDong`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertISP(
    IN `IDISP` CHAR(36),
    IN `TenISP` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ISP` (`IDISP`, `TenISP`, `GhiChu`)
    VALUES (`IDISP`, `TenISP`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateISP(
    IN `IDISP` CHAR(36),
    IN `TenISP` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `ISP` (`IDISP`, `TenISP`, `GhiChu`)
    VALUES (`IDISP`, `TenISP`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenISP` = VALUES(`TenISP`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteISP(IN `IDISP` CHAR(36))
BEGIN
    DELETE FROM `ISP` WHERE `ISP`.`IDISP` = `IDISP`;
END //

CREATE PROCEDURE usp_DeleteISPDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `ISP`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectISPAll()
BEGIN
    SELECT * FROM `ISP`;
END //

CREATE PROCEDURE usp_SelectISPDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `ISP`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertKhachHang(
    IN `IDKhachHang` CHAR(36),
    IN `IDLoaiKH` CHAR(36),
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `TenGDQuocTe` TEXT,
    IN `DiaChi` TEXT,
    IN `DiaChiIDTinh` CHAR(36),
    IN `DiaChiHoaDon` TEXT,
    IN `DiaChiHDIDTinh` CHAR(36),
    IN `DienThoai` TEXT,
    IN `Fax` TEXT,
    IN `Email` TEXT,
    IN `MST` TEXT,
    IN `SoTK` TEXT,
    IN `NganHang` TEXT,
    IN `SoDKKinhDoanh` TEXT,
    IN `GhiChu` TEXT,
    IN `IDPhanLoaiKH1` CHAR(36),
    IN `IDPhanLoaiKH2` CHAR(36),
    IN `ChuQuan` TEXT,
    IN `Website` TEXT,
    IN `SLNhanVien` INT,
    IN `DoanhThuNam` DOUBLE)
BEGIN
    INSERT INTO `KhachHang` (`IDKhachHang`, `IDLoaiKH`, `MaKH`, `TenKH`, `TenGDQuocTe`, `DiaChi`, `DiaChiIDTinh`, `DiaChiHoaDon`, `DiaChiHDIDTinh`, `DienThoai`, `Fax`, `Email`, `MST`, `SoTK`, `NganHang`, `SoDKKinhDoanh`, `GhiChu`, `IDPhanLoaiKH1`, `IDPhanLoaiKH2`, `ChuQuan`, `Website`, `SLNhanVien`, `DoanhThuNam`)
    VALUES (`IDKhachHang`, `IDLoaiKH`, `MaKH`, `TenKH`, `TenGDQuocTe`, `DiaChi`, `DiaChiIDTinh`, `DiaChiHoaDon`, `DiaChiHDIDTinh`, `DienThoai`, `Fax`, `Email`, `MST`, `SoTK`, `NganHang`, `SoDKKinhDoanh`, `GhiChu`, `IDPhanLoaiKH1`, `IDPhanLoaiKH2`, `ChuQuan`, `Website`, `SLNhanVien`, `DoanhThuNam`);
END //

CREATE PROCEDURE usp_InsertUpdateKhachHang(
    IN `IDKhachHang` CHAR(36),
    IN `IDLoaiKH` CHAR(36),
    IN `MaKH` TEXT,
    IN `TenKH` TEXT,
    IN `TenGDQuocTe` TEXT,
    IN `DiaChi` TEXT,
    IN `DiaChiIDTinh` CHAR(36),
    IN `DiaChiHoaDon` TEXT,
    IN `DiaChiHDIDTinh` CHAR(36),
    IN `DienThoai` TEXT,
    IN `Fax` TEXT,
    IN `Email` TEXT,
    IN `MST` TEXT,
    IN `SoTK` TEXT,
    IN `NganHang` TEXT,
    IN `SoDKKinhDoanh` TEXT,
    IN `GhiChu` TEXT,
    IN `IDPhanLoaiKH1` CHAR(36),
    IN `IDPhanLoaiKH2` CHAR(36),
    IN `ChuQuan` TEXT,
    IN `Website` TEXT,
    IN `SLNhanVien` INT,
    IN `DoanhThuNam` DOUBLE)
BEGIN
    INSERT INTO `KhachHang` (`IDKhachHang`, `IDLoaiKH`, `MaKH`, `TenKH`, `TenGDQuocTe`, `DiaChi`, `DiaChiIDTinh`, `DiaChiHoaDon`, `DiaChiHDIDTinh`, `DienThoai`, `Fax`, `Email`, `MST`, `SoTK`, `NganHang`, `SoDKKinhDoanh`, `GhiChu`, `IDPhanLoaiKH1`, `IDPhanLoaiKH2`, `ChuQuan`, `Website`, `SLNhanVien`, `DoanhThuNam`)
    VALUES (`IDKhachHang`, `IDLoaiKH`, `MaKH`, `TenKH`, `TenGDQuocTe`, `DiaChi`, `DiaChiIDTinh`, `DiaChiHoaDon`, `DiaChiHDIDTinh`, `DienThoai`, `Fax`, `Email`, `MST`, `SoTK`, `NganHang`, `SoDKKinhDoanh`, `GhiChu`, `IDPhanLoaiKH1`, `IDPhanLoaiKH2`, `ChuQuan`, `Website`, `SLNhanVien`, `DoanhThuNam`)
    ON DUPLICATE KEY UPDATE
        `IDLoaiKH` = VALUES(`IDLoaiKH`),
        `MaKH` = VALUES(`MaKH`),
        `TenKH` = VALUES(`TenKH`),
        `TenGDQuocTe` = VALUES(`TenGDQuocTe`),
        `DiaChi` = VALUES(`DiaChi`),
        `DiaChiIDTinh` = VALUES(`DiaChiIDTinh`),
        `DiaChiHoaDon` = VALUES(`DiaChiHoaDon`),
        `DiaChiHDIDTinh` = VALUES(`DiaChiHDIDTinh`),
        `DienThoai` = VALUES(`DienThoai`),
        `Fax` = VALUES(`Fax`),
        `Email` = VALUES(`Email`),
        `MST` = VALUES(`MST`),
        `SoTK` = VALUES(`SoTK`),
        `NganHang` = VALUES(`NganHang`),
        `SoDKKinhDoanh` = VALUES(`SoDKKinhDoanh`),
        `GhiChu` = VALUES(`GhiChu`),
        `IDPhanLoaiKH1` = VALUES(`IDPhanLoaiKH1`),
        `IDPhanLoaiKH2` = VALUES(`IDPhanLoaiKH2`),
        `ChuQuan` = VALUES(`ChuQuan`),
        `Website` = VALUES(`Website`),
        `SLNhanVien` = VALUES(`SLNhanVien`),
        `DoanhThuNam` = VALUES(`DoanhThuNam`);
END //

CREATE PROCEDURE usp_DeleteKhachHang(IN `IDKhachHang` CHAR(36))
BEGIN
    DELETE FROM `KhachHang` WHERE `KhachHang`.`IDKhachHang` = `IDKhachHang`;
END //

CREATE PROCEDURE usp_DeleteKhachHangDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `KhachHang`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectKhachHangAll()
BEGIN
    SELECT * FROM `KhachHang`;
END //

CREATE PROCEDURE usp_SelectKhachHangDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `KhachHang`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertKhieuNai(
    IN `IDKhieuNai` CHAR(36),
    IN `IDKhachHang` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `IDTinhTrang` CHAR(36),
    IN `NoiDung` TEXT,
    IN `IDNguoiThucHien` CHAR(36),
    IN `NgayTiepNhan` DATETIME(3),
    IN `NguoiLienHe` TEXT,
    IN `NoiDungXuLy` TEXT,
    IN `NguoiXuLy` TEXT)
BEGIN
    INSERT INTO `KhieuNai` (`IDKhieuNai`, `IDKhachHang`, `IDLoaiDV`, `IDTinhTrang`, `NoiDung`, `IDNguoiThucHien`, `NgayTiepNhan`, `NguoiLienHe`, `NoiDungXuLy`, `NguoiXuLy`)
    VALUES (`IDKhieuNai`, `IDKhachHang`, `IDLoaiDV`, `IDTinhTrang`, `NoiDung`, `IDNguoiThucHien`, `NgayTiepNhan`, `NguoiLienHe`, `NoiDungXuLy`, `NguoiXuLy`);
END //

CREATE PROCEDURE usp_InsertUpdateKhieuNai(
    IN `IDKhieuNai` CHAR(36),
    IN `IDKhachHang` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `IDTinhTrang` CHAR(36),
    IN `NoiDung` TEXT,
    IN `IDNguoiThucHien` CHAR(36),
    IN `NgayTiepNhan` DATETIME(3),
    IN `NguoiLienHe` TEXT,
    IN `NoiDungXuLy` TEXT,
    IN `NguoiXuLy` TEXT)
BEGIN
    INSERT INTO `KhieuNai` (`IDKhieuNai`, `IDKhachHang`, `IDLoaiDV`, `IDTinhTrang`, `NoiDung`, `IDNguoiThucHien`, `NgayTiepNhan`, `NguoiLienHe`, `NoiDungXuLy`, `NguoiXuLy`)
    VALUES (`IDKhieuNai`, `IDKhachHang`, `IDLoaiDV`, `IDTinhTrang`, `NoiDung`, `IDNguoiThucHien`, `NgayTiepNhan`, `NguoiLienHe`, `NoiDungXuLy`, `NguoiXuLy`)
    ON DUPLICATE KEY UPDATE
        `IDKhachHang` = VALUES(`IDKhachHang`),
        `IDLoaiDV` = VALUES(`IDLoaiDV`),
        `IDTinhTrang` = VALUES(`IDTinhTrang`),
        `NoiDung` = VALUES(`NoiDung`),
        `IDNguoiThucHien` = VALUES(`IDNguoiThucHien`),
        `NgayTiepNhan` = VALUES(`NgayTiepNhan`),
        `NguoiLienHe` = VALUES(`NguoiLienHe`),
        `NoiDungXuLy` = VALUES(`NoiDungXuLy`),
        `NguoiXuLy` = VALUES(`NguoiXuLy`);
END //

CREATE PROCEDURE usp_DeleteKhieuNai(IN `IDKhieuNai` CHAR(36))
BEGIN
    DELETE FROM `KhieuNai` WHERE `KhieuNai`.`IDKhieuNai` = `IDKhieuNai`;
END //

CREATE PROCEDURE usp_DeleteKhieuNaiDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `KhieuNai`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectKhieuNaiAll()
BEGIN
    SELECT * FROM `KhieuNai`;
END //

CREATE PROCEDURE usp_SelectKhieuNaiDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `KhieuNai`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiCV(
    IN `IDLoaiCV` CHAR(36),
    IN `TenLoaiCV` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiCV` (`IDLoaiCV`, `TenLoaiCV`, `GhiChu`)
    VALUES (`IDLoaiCV`, `TenLoaiCV`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiCV(
    IN `IDLoaiCV` CHAR(36),
    IN `TenLoaiCV` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiCV` (`IDLoaiCV`, `TenLoaiCV`, `GhiChu`)
    VALUES (`IDLoaiCV`, `TenLoaiCV`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiCV` = VALUES(`TenLoaiCV`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiCV(IN `IDLoaiCV` CHAR(36))
BEGIN
    DELETE FROM `LoaiCV` WHERE `LoaiCV`.`IDLoaiCV` = `IDLoaiCV`;
END //

CREATE PROCEDURE usp_DeleteLoaiCVDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiCV`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiCVAll()
BEGIN
    SELECT * FROM `LoaiCV`;
END //

CREATE PROCEDURE usp_SelectLoaiCVDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiCV`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiDV(
    IN `IDLoaiDV` CHAR(36),
    IN `TenLoaiDV` TEXT,
    IN `GhiChu` TEXT,
    IN `TablePhuLuc` TEXT)
BEGIN
    INSERT INTO `LoaiDV` (`IDLoaiDV`, `TenLoaiDV`, `GhiChu`, `TablePhuLuc`)
    VALUES (`IDLoaiDV`, `TenLoaiDV`, `GhiChu`, `TablePhuLuc`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiDV(
    IN `IDLoaiDV` CHAR(36),
    IN `TenLoaiDV` TEXT,
    IN `GhiChu` TEXT,
    IN `TablePhuLuc` TEXT)
BEGIN
    INSERT INTO `LoaiDV` (`IDLoaiDV`, `TenLoaiDV`, `GhiChu`, `TablePhuLuc`)
    VALUES (`IDLoaiDV`, `TenLoaiDV`, `GhiChu`, `TablePhuLuc`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiDV` = VALUES(`TenLoaiDV`),
        `GhiChu` = VALUES(`GhiChu`),
        `TablePhuLuc` = VALUES(`TablePhuLuc`);
END //

CREATE PROCEDURE usp_DeleteLoaiDV(IN `IDLoaiDV` CHAR(36))
BEGIN
    DELETE FROM `LoaiDV` WHERE `LoaiDV`.`IDLoaiDV` = `IDLoaiDV`;
END //

CREATE PROCEDURE usp_DeleteLoaiDVDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiDV`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiDVAll()
BEGIN
    SELECT * FROM `LoaiDV`;
END //

CREATE PROCEDURE usp_SelectLoaiDVDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiDV`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiDVCPlus(
    IN `IDLoaiDVCPlus` CHAR(36),
    IN `TenLoaiDVCPlus` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiDVCPlus` (`IDLoaiDVCPlus`, `TenLoaiDVCPlus`, `GhiChu`)
    VALUES (`IDLoaiDVCPlus`, `TenLoaiDVCPlus`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiDVCPlus(
    IN `IDLoaiDVCPlus` CHAR(36),
    IN `TenLoaiDVCPlus` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiDVCPlus` (`IDLoaiDVCPlus`, `TenLoaiDVCPlus`, `GhiChu`)
    VALUES (`IDLoaiDVCPlus`, `TenLoaiDVCPlus`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiDVCPlus` = VALUES(`TenLoaiDVCPlus`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiDVCPlus(IN `IDLoaiDVCPlus` CHAR(36))
BEGIN
    DELETE FROM `LoaiDVCPlus` WHERE `LoaiDVCPlus`.`IDLoaiDVCPlus` = `IDLoaiDVCPlus`;
END //

CREATE PROCEDURE usp_DeleteLoaiDVCPlusDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiDVCPlus`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiDVCPlusAll()
BEGIN
    SELECT * FROM `LoaiDVCPlus`;
END //

CREATE PROCEDURE usp_SelectLoaiDVCPlusDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiDVCPlus`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiDVIMN(
    IN `IDLoaiDVIMN` CHAR(36),
    IN `TenLoaiDVIMN` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiDVIMN` (`IDLoaiDVIMN`, `TenLoaiDVIMN`, `GhiChu`)
    VALUES (`IDLoaiDVIMN`, `TenLoaiDVIMN`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiDVIMN(
    IN `IDLoaiDVIMN` CHAR(36),
    IN `TenLoaiDVIMN` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiDVIMN` (`IDLoaiDVIMN`, `TenLoaiDVIMN`, `GhiChu`)
    VALUES (`IDLoaiDVIMN`, `TenLoaiDVIMN`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiDVIMN` = VALUES(`TenLoaiDVIMN`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiDVIMN(IN `IDLoaiDVIMN` CHAR(36))
BEGIN
    DELETE FROM `LoaiDVIMN` WHERE `LoaiDVIMN`.`IDLoaiDVIMN` = `IDLoaiDVIMN`;
END //

CREATE PROCEDURE usp_DeleteLoaiDVIMNDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiDVIMN`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiDVIMNAll()
BEGIN
    SELECT * FROM `LoaiDVIMN`;
END //

CREATE PROCEDURE usp_SelectLoaiDVIMNDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiDVIMN`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiDVKhac(
    IN `IDLoaiDVKhac` CHAR(36),
    IN `TenLoaiDVKhac` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiDVKhac` (`IDLoaiDVKhac`, `TenLoaiDVKhac`, `GhiChu`)
    VALUES (`IDLoaiDVKhac`, `TenLoaiDVKhac`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiDVKhac(
    IN `IDLoaiDVKhac` CHAR(36),
    IN `TenLoaiDVKhac` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiDVKhac` (`IDLoaiDVKhac`, `TenLoaiDVKhac`, `GhiChu`)
    VALUES (`IDLoaiDVKhac`, `TenLoaiDVKhac`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiDVKhac` = VALUES(`TenLoaiDVKhac`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiDVKhac(IN `IDLoaiDVKhac` CHAR(36))
BEGIN
    DELETE FROM `LoaiDVKhac` WHERE `LoaiDVKhac`.`IDLoaiDVKhac` = `IDLoaiDVKhac`;
END //

CREATE PROCEDURE usp_DeleteLoaiDVKhacDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiDVKhac`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiDVKhacAll()
BEGIN
    SELECT * FROM `LoaiDVKhac`;
END //

CREATE PROCEDURE usp_SelectLoaiDVKhacDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiDVKhac`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiEPIRB(
    IN `IDLoaiEPIRB` CHAR(36),
    IN `TenLoaiEPIRB` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiEPIRB` (`IDLoaiEPIRB`, `TenLoaiEPIRB`, `GhiChu`)
    VALUES (`IDLoaiEPIRB`, `TenLoaiEPIRB`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiEPIRB(
    IN `IDLoaiEPIRB` CHAR(36),
    IN `TenLoaiEPIRB` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiEPIRB` (`IDLoaiEPIRB`, `TenLoaiEPIRB`, `GhiChu`)
    VALUES (`IDLoaiEPIRB`, `TenLoaiEPIRB`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiEPIRB` = VALUES(`TenLoaiEPIRB`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiEPIRB(IN `IDLoaiEPIRB` CHAR(36))
BEGIN
    DELETE FROM `LoaiEPIRB` WHERE `LoaiEPIRB`.`IDLoaiEPIRB` = `IDLoaiEPIRB`;
END //

CREATE PROCEDURE usp_DeleteLoaiEPIRBDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiEPIRB`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiEPIRBAll()
BEGIN
    SELECT * FROM `LoaiEPIRB`;
END //

CREATE PROCEDURE usp_SelectLoaiEPIRBDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiEPIRB`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiKH(
    IN `IDLoaiKH` CHAR(36),
    IN `TenLoaiKh` TEXT,
    IN `GhiChu` TEXT,
    IN `LinhVuc` TEXT)
BEGIN
    INSERT INTO `LoaiKH` (`IDLoaiKH`, `TenLoaiKh`, `GhiChu`, `LinhVuc`)
    VALUES (`IDLoaiKH`, `TenLoaiKh`, `GhiChu`, `LinhVuc`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiKH(
    IN `IDLoaiKH` CHAR(36),
    IN `TenLoaiKh` TEXT,
    IN `GhiChu` TEXT,
    IN `LinhVuc` TEXT)
BEGIN
    INSERT INTO `LoaiKH` (`IDLoaiKH`, `TenLoaiKh`, `GhiChu`, `LinhVuc`)
    VALUES (`IDLoaiKH`, `TenLoaiKh`, `GhiChu`, `LinhVuc`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiKh` = VALUES(`TenLoaiKh`),
        `GhiChu` = VALUES(`GhiChu`),
        `LinhVuc` = VALUES(`LinhVuc`);
END //

CREATE PROCEDURE usp_DeleteLoaiKH(IN `IDLoaiKH` CHAR(36))
BEGIN
    DELETE FROM `LoaiKH` WHERE `LoaiKH`.`IDLoaiKH` = `IDLoaiKH`;
END //

CREATE PROCEDURE usp_DeleteLoaiKHDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiKH`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiKHAll()
BEGIN
    SELECT * FROM `LoaiKH`;
END //

CREATE PROCEDURE usp_SelectLoaiKHDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiKH`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiLienHe(
    IN `IDLoaiLienHe` CHAR(36),
    IN `TenLoaiLienHe` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiLienHe` (`IDLoaiLienHe`, `TenLoaiLienHe`, `GhiChu`)
    VALUES (`IDLoaiLienHe`, `TenLoaiLienHe`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiLienHe(
    IN `IDLoaiLienHe` CHAR(36),
    IN `TenLoaiLienHe` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiLienHe` (`IDLoaiLienHe`, `TenLoaiLienHe`, `GhiChu`)
    VALUES (`IDLoaiLienHe`, `TenLoaiLienHe`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiLienHe` = VALUES(`TenLoaiLienHe`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiLienHe(IN `IDLoaiLienHe` CHAR(36))
BEGIN
    DELETE FROM `LoaiLienHe` WHERE `LoaiLienHe`.`IDLoaiLienHe` = `IDLoaiLienHe`;
END //

CREATE PROCEDURE usp_DeleteLoaiLienHeDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiLienHe`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiLienHeAll()
BEGIN
    SELECT * FROM `LoaiLienHe`;
END //

CREATE PROCEDURE usp_SelectLoaiLienHeDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiLienHe`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiPhuongTien(
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `TenLoaiPhuongTien` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiPhuongTien` (`IDLoaiPhuongTien`, `TenLoaiPhuongTien`, `GhiChu`)
    VALUES (`IDLoaiPhuongTien`, `TenLoaiPhuongTien`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiPhuongTien(
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `TenLoaiPhuongTien` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiPhuongTien` (`IDLoaiPhuongTien`, `TenLoaiPhuongTien`, `GhiChu`)
    VALUES (`IDLoaiPhuongTien`, `TenLoaiPhuongTien`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiPhuongTien` = VALUES(`TenLoaiPhuongTien`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiPhuongTien(IN `IDLoaiPhuongTien` CHAR(36))
BEGIN
    DELETE FROM `LoaiPhuongTien` WHERE `LoaiPhuongTien`.`IDLoaiPhuongTien` = `IDLoaiPhuongTien`;
END //

CREATE PROCEDURE usp_DeleteLoaiPhuongTienDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiPhuongTien`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiPhuongTienAll()
BEGIN
    SELECT * FROM `LoaiPhuongTien`;
END //

CREATE PROCEDURE usp_SelectLoaiPhuongTienDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiPhuongTien`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiPL(
    IN `IDLoaiPL` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `TenLoaiPL` TEXT)
BEGIN
    INSERT INTO `LoaiPL` (`IDLoaiPL`, `IDLoaiDV`, `TenLoaiPL`)
    VALUES (`IDLoaiPL`, `IDLoaiDV`, `TenLoaiPL`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiPL(
    IN `IDLoaiPL` CHAR(36),
    IN `IDLoaiDV` CHAR(36),
    IN `TenLoaiPL` TEXT)
BEGIN
    INSERT INTO `LoaiPL` (`IDLoaiPL`, `IDLoaiDV`, `TenLoaiPL`)
    VALUES (`IDLoaiPL`, `IDLoaiDV`, `TenLoaiPL`)
    ON DUPLICATE KEY UPDATE
        `IDLoaiDV` = VALUES(`IDLoaiDV`),
        `TenLoaiPL` = VALUES(`TenLoaiPL`);
END //

CREATE PROCEDURE usp_DeleteLoaiPL(IN `IDLoaiPL` CHAR(36))
BEGIN
    DELETE FROM `LoaiPL` WHERE `LoaiPL`.`IDLoaiPL` = `IDLoaiPL`;
END //

CREATE PROCEDURE usp_DeleteLoaiPLDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiPL`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiPLAll()
BEGIN
    SELECT * FROM `LoaiPL`;
END //

CREATE PROCEDURE usp_SelectLoaiPLDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiPL`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiTau(
    IN `IDLoaiTau` CHAR(36),
    IN `TenLoaiTau` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiTau` (`IDLoaiTau`, `TenLoaiTau`, `GhiChu`)
    VALUES (`IDLoaiTau`, `TenLoaiTau`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiTau(
    IN `IDLoaiTau` CHAR(36),
    IN `TenLoaiTau` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `LoaiTau` (`IDLoaiTau`, `TenLoaiTau`, `GhiChu`)
    VALUES (`IDLoaiTau`, `TenLoaiTau`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiTau` = VALUES(`TenLoaiTau`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteLoaiTau(IN `IDLoaiTau` CHAR(36))
BEGIN
    DELETE FROM `LoaiTau` WHERE `LoaiTau`.`IDLoaiTau` = `IDLoaiTau`;
END //

CREATE PROCEDURE usp_DeleteLoaiTauDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiTau`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiTauAll()
BEGIN
    SELECT * FROM `LoaiTau`;
END //

CREATE PROCEDURE usp_SelectLoaiTauDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiTau`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLoaiThietBi(
    IN `IDLoaiThietBi` CHAR(36),
    IN `TenLoaiThietBi` TEXT,
    IN `GhiChu` TEXT,
    IN `IDChungLoaiThietBi` CHAR(36))
BEGIN
    INSERT INTO `LoaiThietBi` (`IDLoaiThietBi`, `TenLoaiThietBi`, `GhiChu`, `IDChungLoaiThietBi`)
    VALUES (`IDLoaiThietBi`, `TenLoaiThietBi`, `GhiChu`, `IDChungLoaiThietBi`);
END //

CREATE PROCEDURE usp_InsertUpdateLoaiThietBi(
    IN `IDLoaiThietBi` CHAR(36),
    IN `TenLoaiThietBi` TEXT,
    IN `GhiChu` TEXT,
    IN `IDChungLoaiThietBi` CHAR(36))
BEGIN
    INSERT INTO `LoaiThietBi` (`IDLoaiThietBi`, `TenLoaiThietBi`, `GhiChu`, `IDChungLoaiThietBi`)
    VALUES (`IDLoaiThietBi`, `TenLoaiThietBi`, `GhiChu`, `IDChungLoaiThietBi`)
    ON DUPLICATE KEY UPDATE
        `TenLoaiThietBi` = VALUES(`TenLoaiThietBi`),
        `GhiChu` = VALUES(`GhiChu`),
        `IDChungLoaiThietBi` = VALUES(`IDChungLoaiThietBi`);
END //

CREATE PROCEDURE usp_DeleteLoaiThietBi(IN `IDLoaiThietBi` CHAR(36))
BEGIN
    DELETE FROM `LoaiThietBi` WHERE `LoaiThietBi`.`IDLoaiThietBi` = `IDLoaiThietBi`;
END //

CREATE PROCEDURE usp_DeleteLoaiThietBiDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LoaiThietBi`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLoaiThietBiAll()
BEGIN
    SELECT * FROM `LoaiThietBi`;
END //

CREATE PROCEDURE usp_SelectLoaiThietBiDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LoaiThietBi`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLog(
    IN `IDLog` CHAR(36),
    IN `IDRow` CHAR(36),
    IN `Table` TEXT,
    IN `IDNguoiUpdate` CHAR(36),
    IN `NgayUpdate` DATETIME(3),
    IN `Username` TEXT)
BEGIN
    INSERT INTO `Log` (`IDLog`, `IDRow`, `Table`, `IDNguoiUpdate`, `NgayUpdate`, `Username`)
    VALUES (`IDLog`, `IDRow`, `Table`, `IDNguoiUpdate`, `NgayUpdate`, `Username`);
END //

CREATE PROCEDURE usp_InsertUpdateLog(
    IN `IDLog` CHAR(36),
    IN `IDRow` CHAR(36),
    IN `Table` TEXT,
    IN `IDNguoiUpdate` CHAR(36),
    IN `NgayUpdate` DATETIME(3),
    IN `Username` TEXT)
BEGIN
    INSERT INTO `Log` (`IDLog`, `IDRow`, `Table`, `IDNguoiUpdate`, `NgayUpdate`, `Username`)
    VALUES (`IDLog`, `IDRow`, `Table`, `IDNguoiUpdate`, `NgayUpdate`, `Username`)
    ON DUPLICATE KEY UPDATE
        `IDRow` = VALUES(`IDRow`),
        `Table` = VALUES(`Table`),
        `IDNguoiUpdate` = VALUES(`IDNguoiUpdate`),
        `NgayUpdate` = VALUES(`NgayUpdate`),
        `Username` = VALUES(`Username`);
END //

CREATE PROCEDURE usp_DeleteLog(IN `IDLog` CHAR(36))
BEGIN
    DELETE FROM `Log` WHERE `Log`.`IDLog` = `IDLog`;
END //

CREATE PROCEDURE usp_DeleteLogDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Log`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLogAll()
BEGIN
    SELECT * FROM `Log`;
END //

CREATE PROCEDURE usp_SelectLogDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Log`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertLogError(
    IN `IDLogError` CHAR(36),
    IN `InDate` DATETIME(3),
    IN `IDUser` CHAR(36),
    IN `Username` TEXT,
    IN `Message` TEXT)
BEGIN
    INSERT INTO `LogError` (`IDLogError`, `InDate`, `IDUser`, `Username`, `Message`)
    VALUES (`IDLogError`, `InDate`, `IDUser`, `Username`, `Message`);
END //

CREATE PROCEDURE usp_InsertUpdateLogError(
    IN `IDLogError` CHAR(36),
    IN `InDate` DATETIME(3),
    IN `IDUser` CHAR(36),
    IN `Username` TEXT,
    IN `Message` TEXT)
BEGIN
    INSERT INTO `LogError` (`IDLogError`, `InDate`, `IDUser`, `Username`, `Message`)
    VALUES (`IDLogError`, `InDate`, `IDUser`, `Username`, `Message`)
    ON DUPLICATE KEY UPDATE
        `InDate` = VALUES(`InDate`),
        `IDUser` = VALUES(`IDUser`),
        `Username` = VALUES(`Username`),
        `Message` = VALUES(`Message`);
END //

CREATE PROCEDURE usp_DeleteLogError(IN `IDLogError` CHAR(36))
BEGIN
    DELETE FROM `LogError` WHERE `LogError`.`IDLogError` = `IDLogError`;
END //

CREATE PROCEDURE usp_DeleteLogErrorDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `LogError`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectLogErrorAll()
BEGIN
    SELECT * FROM `LogError`;
END //

CREATE PROCEDURE usp_SelectLogErrorDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `LogError`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertMauSac(
    IN `IDMauSac` CHAR(36),
    IN `TenMauSac` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `MauSac` (`IDMauSac`, `TenMauSac`, `GhiChu`)
    VALUES (`IDMauSac`, `TenMauSac`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateMauSac(
    IN `IDMauSac` CHAR(36),
    IN `TenMauSac` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `MauSac` (`IDMauSac`, `TenMauSac`, `GhiChu`)
    VALUES (`IDMauSac`, `TenMauSac`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenMauSac` = VALUES(`TenMauSac`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteMauSac(IN `IDMauSac` CHAR(36))
BEGIN
    DELETE FROM `MauSac` WHERE `MauSac`.`IDMauSac` = `IDMauSac`;
END //

CREATE PROCEDURE usp_DeleteMauSacDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `MauSac`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectMauSacAll()
BEGIN
    SELECT * FROM `MauSac`;
END //

CREATE PROCEDURE usp_SelectMauSacDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `MauSac`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertModule(
    IN `IDModule` CHAR(36),
    IN `ModuleName` TEXT)
BEGIN
    INSERT INTO `Module` (`IDModule`, `ModuleName`)
    VALUES (`IDModule`, `ModuleName`);
END //

CREATE PROCEDURE usp_InsertUpdateModule(
    IN `IDModule` CHAR(36),
    IN `ModuleName` TEXT)
BEGIN
    INSERT INTO `Module` (`IDModule`, `ModuleName`)
    VALUES (`IDModule`, `ModuleName`)
    ON DUPLICATE KEY UPDATE
        `ModuleName` = VALUES(`ModuleName`);
END //

CREATE PROCEDURE usp_DeleteModule(IN `IDModule` CHAR(36))
BEGIN
    DELETE FROM `Module` WHERE `Module`.`IDModule` = `IDModule`;
END //

CREATE PROCEDURE usp_DeleteModuleDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Module`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectModuleAll()
BEGIN
    SELECT * FROM `Module`;
END //

CREATE PROCEDURE usp_SelectModuleDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Module`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertMucDich(
    IN `IDMucDich` CHAR(36),
    IN `TenMucDich` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `MucDich` (`IDMucDich`, `TenMucDich`, `GhiChu`)
    VALUES (`IDMucDich`, `TenMucDich`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateMucDich(
    IN `IDMucDich` CHAR(36),
    IN `TenMucDich` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `MucDich` (`IDMucDich`, `TenMucDich`, `GhiChu`)
    VALUES (`IDMucDich`, `TenMucDich`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenMucDich` = VALUES(`TenMucDich`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteMucDich(IN `IDMucDich` CHAR(36))
BEGIN
    DELETE FROM `MucDich` WHERE `MucDich`.`IDMucDich` = `IDMucDich`;
END //

CREATE PROCEDURE usp_DeleteMucDichDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `MucDich`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectMucDichAll()
BEGIN
    SELECT * FROM `MucDich`;
END //

CREATE PROCEDURE usp_SelectMucDichDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `MucDich`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertNguoiLienHe(
    IN `IDNguoiLienHe` CHAR(36),
    IN `IDKhachHang` CHAR(36),
    IN `Title` TEXT,
    IN `HoTen` TEXT,
    IN `IDChucVu` CHAR(36),
    IN `IDPhongBan` CHAR(36),
    IN `NgaySinh` DATETIME(3),
    IN `DienThoaiCoQuan` TEXT,
    IN `Fax` TEXT,
    IN `DienThoaiNha` TEXT,
    IN `MobilePhone` TEXT,
    IN `Email` TEXT,
    IN `IDLoaiLienHe` CHAR(36),
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `NguoiLienHe` (`IDNguoiLienHe`, `IDKhachHang`, `Title`, `HoTen`, `IDChucVu`, `IDPhongBan`, `NgaySinh`, `DienThoaiCoQuan`, `Fax`, `DienThoaiNha`, `MobilePhone`, `Email`, `IDLoaiLienHe`, `GhiChu`)
    VALUES (`IDNguoiLienHe`, `IDKhachHang`, `Title`, `HoTen`, `IDChucVu`, `IDPhongBan`, `NgaySinh`, `DienThoaiCoQuan`, `Fax`, `DienThoaiNha`, `MobilePhone`, `Email`, `IDLoaiLienHe`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateNguoiLienHe(
    IN `IDNguoiLienHe` CHAR(36),
    IN `IDKhachHang` CHAR(36),
    IN `Title` TEXT,
    IN `HoTen` TEXT,
    IN `IDChucVu` CHAR(36),
    IN `IDPhongBan` CHAR(36),
    IN `NgaySinh` DATETIME(3),
    IN `DienThoaiCoQuan` TEXT,
    IN `Fax` TEXT,
    IN `DienThoaiNha` TEXT,
    IN `MobilePhone` TEXT,
    IN `Email` TEXT,
    IN `IDLoaiLienHe` CHAR(36),
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `NguoiLienHe` (`IDNguoiLienHe`, `IDKhachHang`, `Title`, `HoTen`, `IDChucVu`, `IDPhongBan`, `NgaySinh`, `DienThoaiCoQuan`, `Fax`, `DienThoaiNha`, `MobilePhone`, `Email`, `IDLoaiLienHe`, `GhiChu`)
    VALUES (`IDNguoiLienHe`, `IDKhachHang`, `Title`, `HoTen`, `IDChucVu`, `IDPhongBan`, `NgaySinh`, `DienThoaiCoQuan`, `Fax`, `DienThoaiNha`, `MobilePhone`, `Email`, `IDLoaiLienHe`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `IDKhachHang` = VALUES(`IDKhachHang`),
        `Title` = VALUES(`Title`),
        `HoTen` = VALUES(`HoTen`),
        `IDChucVu` = VALUES(`IDChucVu`),
        `IDPhongBan` = VALUES(`IDPhongBan`),
        `NgaySinh` = VALUES(`NgaySinh`),
        `DienThoaiCoQuan` = VALUES(`DienThoaiCoQuan`),
        `Fax` = VALUES(`Fax`),
        `DienThoaiNha` = VALUES(`DienThoaiNha`),
        `MobilePhone` = VALUES(`MobilePhone`),
        `Email` = VALUES(`Email`),
        `IDLoaiLienHe` = VALUES(`IDLoaiLienHe`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteNguoiLienHe(IN `IDNguoiLienHe` CHAR(36))
BEGIN
    DELETE FROM `NguoiLienHe` WHERE `NguoiLienHe`.`IDNguoiLienHe` = `IDNguoiLienHe`;
END //

CREATE PROCEDURE usp_DeleteNguoiLienHeDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `NguoiLienHe`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectNguoiLienHeAll()
BEGIN
    SELECT * FROM `NguoiLienHe`;
END //

CREATE PROCEDURE usp_SelectNguoiLienHeDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `NguoiLienHe`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertNhaSXEPIRB(
    IN `IDNhaSXEPIRB` CHAR(36),
    IN `TenNhaSXEPIRB` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `NhaSXEPIRB` (`IDNhaSXEPIRB`, `TenNhaSXEPIRB`, `GhiChu`)
    VALUES (`IDNhaSXEPIRB`, `TenNhaSXEPIRB`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateNhaSXEPIRB(
    IN `IDNhaSXEPIRB` CHAR(36),
    IN `TenNhaSXEPIRB` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `NhaSXEPIRB` (`IDNhaSXEPIRB`, `TenNhaSXEPIRB`, `GhiChu`)
    VALUES (`IDNhaSXEPIRB`, `TenNhaSXEPIRB`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenNhaSXEPIRB` = VALUES(`TenNhaSXEPIRB`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteNhaSXEPIRB(IN `IDNhaSXEPIRB` CHAR(36))
BEGIN
    DELETE FROM `NhaSXEPIRB` WHERE `NhaSXEPIRB`.`IDNhaSXEPIRB` = `IDNhaSXEPIRB`;
END //

CREATE PROCEDURE usp_DeleteNhaSXEPIRBDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `NhaSXEPIRB`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectNhaSXEPIRBAll()
BEGIN
    SELECT * FROM `NhaSXEPIRB`;
END //

CREATE PROCEDURE usp_SelectNhaSXEPIRBDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `NhaSXEPIRB`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertNhaSXTB(
    IN `IDNhaSXTB` CHAR(36),
    IN `TenNhaSXTB` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `NhaSXTB` (`IDNhaSXTB`, `TenNhaSXTB`, `GhiChu`)
    VALUES (`IDNhaSXTB`, `TenNhaSXTB`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateNhaSXTB(
    IN `IDNhaSXTB` CHAR(36),
    IN `TenNhaSXTB` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `NhaSXTB` (`IDNhaSXTB`, `TenNhaSXTB`, `GhiChu`)
    VALUES (`IDNhaSXTB`, `TenNhaSXTB`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenNhaSXTB` = VALUES(`TenNhaSXTB`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteNhaSXTB(IN `IDNhaSXTB` CHAR(36))
BEGIN
    DELETE FROM `NhaSXTB` WHERE `NhaSXTB`.`IDNhaSXTB` = `IDNhaSXTB`;
END //

CREATE PROCEDURE usp_DeleteNhaSXTBDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `NhaSXTB`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectNhaSXTBAll()
BEGIN
    SELECT * FROM `NhaSXTB`;
END //

CREATE PROCEDURE usp_SelectNhaSXTBDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `NhaSXTB`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertParameter(
    IN `IDParameter` CHAR(36),
    IN `ParameterName` TEXT,
    IN `Value` TEXT)
BEGIN
    INSERT INTO `Parameter` (`IDParameter`, `ParameterName`, `Value`)
    VALUES (`IDParameter`, `ParameterName`, `Value`);
END //

CREATE PROCEDURE usp_InsertUpdateParameter(
    IN `IDParameter` CHAR(36),
    IN `ParameterName` TEXT,
    IN `Value` TEXT)
BEGIN
    INSERT INTO `Parameter` (`IDParameter`, `ParameterName`, `Value`)
    VALUES (`IDParameter`, `ParameterName`, `Value`)
    ON DUPLICATE KEY UPDATE
        `ParameterName` = VALUES(`ParameterName`),
        `Value` = VALUES(`Value`);
END //

CREATE PROCEDURE usp_DeleteParameter(IN `IDParameter` CHAR(36))
BEGIN
    DELETE FROM `Parameter` WHERE `Parameter`.`IDParameter` = `IDParameter`;
END //

CREATE PROCEDURE usp_DeleteParameterDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Parameter`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectParameterAll()
BEGIN
    SELECT * FROM `Parameter`;
END //

CREATE PROCEDURE usp_SelectParameterDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Parameter`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPermission(
    IN `IDPermission` CHAR(36),
    IN `PermissionName` TEXT,
    IN `FormName` TEXT,
    IN `ControlName` TEXT,
    IN `IDModule` CHAR(36),
    IN `OnlyOwned` INT)
BEGIN
    INSERT INTO `Permission` (`IDPermission`, `PermissionName`, `FormName`, `ControlName`, `IDModule`, `OnlyOwned`)
    VALUES (`IDPermission`, `PermissionName`, `FormName`, `ControlName`, `IDModule`, `OnlyOwned`);
END //

CREATE PROCEDURE usp_InsertUpdatePermission(
    IN `IDPermission` CHAR(36),
    IN `PermissionName` TEXT,
    IN `FormName` TEXT,
    IN `ControlName` TEXT,
    IN `IDModule` CHAR(36),
    IN `OnlyOwned` INT)
BEGIN
    INSERT INTO `Permission` (`IDPermission`, `PermissionName`, `FormName`, `ControlName`, `IDModule`, `OnlyOwned`)
    VALUES (`IDPermission`, `PermissionName`, `FormName`, `ControlName`, `IDModule`, `OnlyOwned`)
    ON DUPLICATE KEY UPDATE
        `PermissionName` = VALUES(`PermissionName`),
        `FormName` = VALUES(`FormName`),
        `ControlName` = VALUES(`ControlName`),
        `IDModule` = VALUES(`IDModule`),
        `OnlyOwned` = VALUES(`OnlyOwned`);
END //

CREATE PROCEDURE usp_DeletePermission(IN `IDPermission` CHAR(36))
BEGIN
    DELETE FROM `Permission` WHERE `Permission`.`IDPermission` = `IDPermission`;
END //

CREATE PROCEDURE usp_DeletePermissionDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Permission`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPermissionAll()
BEGIN
    SELECT * FROM `Permission`;
END //

CREATE PROCEDURE usp_SelectPermissionDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Permission`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPhanLoaiKH1(
    IN `IDPhanLoaiKH1` CHAR(36),
    IN `TenPhanLoaiKH1` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PhanLoaiKH1` (`IDPhanLoaiKH1`, `TenPhanLoaiKH1`, `GhiChu`)
    VALUES (`IDPhanLoaiKH1`, `TenPhanLoaiKH1`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePhanLoaiKH1(
    IN `IDPhanLoaiKH1` CHAR(36),
    IN `TenPhanLoaiKH1` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PhanLoaiKH1` (`IDPhanLoaiKH1`, `TenPhanLoaiKH1`, `GhiChu`)
    VALUES (`IDPhanLoaiKH1`, `TenPhanLoaiKH1`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenPhanLoaiKH1` = VALUES(`TenPhanLoaiKH1`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePhanLoaiKH1(IN `IDPhanLoaiKH1` CHAR(36))
BEGIN
    DELETE FROM `PhanLoaiKH1` WHERE `PhanLoaiKH1`.`IDPhanLoaiKH1` = `IDPhanLoaiKH1`;
END //

CREATE PROCEDURE usp_DeletePhanLoaiKH1Dynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PhanLoaiKH1`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPhanLoaiKH1All()
BEGIN
    SELECT * FROM `PhanLoaiKH1`;
END //

CREATE PROCEDURE usp_SelectPhanLoaiKH1Dynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PhanLoaiKH1`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPhanLoaiKH2(
    IN `IDPhanLoaiKH2` CHAR(36),
    IN `TenPhanLoaiKH2` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PhanLoaiKH2` (`IDPhanLoaiKH2`, `TenPhanLoaiKH2`, `GhiChu`)
    VALUES (`IDPhanLoaiKH2`, `TenPhanLoaiKH2`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePhanLoaiKH2(
    IN `IDPhanLoaiKH2` CHAR(36),
    IN `TenPhanLoaiKH2` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PhanLoaiKH2` (`IDPhanLoaiKH2`, `TenPhanLoaiKH2`, `GhiChu`)
    VALUES (`IDPhanLoaiKH2`, `TenPhanLoaiKH2`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenPhanLoaiKH2` = VALUES(`TenPhanLoaiKH2`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePhanLoaiKH2(IN `IDPhanLoaiKH2` CHAR(36))
BEGIN
    DELETE FROM `PhanLoaiKH2` WHERE `PhanLoaiKH2`.`IDPhanLoaiKH2` = `IDPhanLoaiKH2`;
END //

CREATE PROCEDURE usp_DeletePhanLoaiKH2Dynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PhanLoaiKH2`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPhanLoaiKH2All()
BEGIN
    SELECT * FROM `PhanLoaiKH2`;
END //

CREATE PROCEDURE usp_SelectPhanLoaiKH2Dynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PhanLoaiKH2`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPhongBan(
    IN `IDPhongBan` CHAR(36),
    IN `TenPhongBan` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PhongBan` (`IDPhongBan`, `TenPhongBan`, `GhiChu`)
    VALUES (`IDPhongBan`, `TenPhongBan`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePhongBan(
    IN `IDPhongBan` CHAR(36),
    IN `TenPhongBan` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PhongBan` (`IDPhongBan`, `TenPhongBan`, `GhiChu`)
    VALUES (`IDPhongBan`, `TenPhongBan`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenPhongBan` = VALUES(`TenPhongBan`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePhongBan(IN `IDPhongBan` CHAR(36))
BEGIN
    DELETE FROM `PhongBan` WHERE `PhongBan`.`IDPhongBan` = `IDPhongBan`;
END //

CREATE PROCEDURE usp_DeletePhongBanDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PhongBan`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPhongBanAll()
BEGIN
    SELECT * FROM `PhongBan`;
END //

CREATE PROCEDURE usp_SelectPhongBanDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PhongBan`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLCplus(
    IN `IDPLCplus` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT)
BEGIN
    INSERT INTO `PLCplus` (`IDPLCplus`, `IDHopDong`, `SoPL`, `NgayKy`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    VALUES (`IDPLCplus`, `IDHopDong`, `SoPL`, `NgayKy`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`);
END //

CREATE PROCEDURE usp_InsertUpdatePLCplus(
    IN `IDPLCplus` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT)
BEGIN
    INSERT INTO `PLCplus` (`IDPLCplus`, `IDHopDong`, `SoPL`, `NgayKy`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    VALUES (`IDPLCplus`, `IDHopDong`, `SoPL`, `NgayKy`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `SoPL` = VALUES(`SoPL`),
        `NgayKy` = VALUES(`NgayKy`),
        `TienKyQuy` = VALUES(`TienKyQuy`),
        `GhiChu` = VALUES(`GhiChu`),
        `NgayThanhLy` = VALUES(`NgayThanhLy`),
        `LyDoThanhLy` = VALUES(`LyDoThanhLy`);
END //

CREATE PROCEDURE usp_DeletePLCplus(IN `IDPLCplus` CHAR(36))
BEGIN
    DELETE FROM `PLCplus` WHERE `PLCplus`.`IDPLCplus` = `IDPLCplus`;
END //

CREATE PROCEDURE usp_DeletePLCplusDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLCplus`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLCplusAll()
BEGIN
    SELECT * FROM `PLCplus`;
END //

CREATE PROCEDURE usp_SelectPLCplusDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLCplus`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLCPlusAccount(
    IN `IDPLCPlusAccount` CHAR(36),
    IN `IDLoaiDVCPlus` CHAR(36),
    IN `IDPLCPlus` CHAR(36),
    IN `Account` TEXT,
    IN `NoiDung` TEXT,
    IN `DNID` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLCPlusAccount` (`IDPLCPlusAccount`, `IDLoaiDVCPlus`, `IDPLCPlus`, `Account`, `NoiDung`, `DNID`, `GhiChu`)
    VALUES (`IDPLCPlusAccount`, `IDLoaiDVCPlus`, `IDPLCPlus`, `Account`, `NoiDung`, `DNID`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLCPlusAccount(
    IN `IDPLCPlusAccount` CHAR(36),
    IN `IDLoaiDVCPlus` CHAR(36),
    IN `IDPLCPlus` CHAR(36),
    IN `Account` TEXT,
    IN `NoiDung` TEXT,
    IN `DNID` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLCPlusAccount` (`IDPLCPlusAccount`, `IDLoaiDVCPlus`, `IDPLCPlus`, `Account`, `NoiDung`, `DNID`, `GhiChu`)
    VALUES (`IDPLCPlusAccount`, `IDLoaiDVCPlus`, `IDPLCPlus`, `Account`, `NoiDung`, `DNID`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `IDLoaiDVCPlus` = VALUES(`IDLoaiDVCPlus`),
        `IDPLCPlus` = VALUES(`IDPLCPlus`),
        `Account` = VALUES(`Account`),
        `NoiDung` = VALUES(`NoiDung`),
        `DNID` = VALUES(`DNID`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePLCPlusAccount(IN `IDPLCPlusAccount` CHAR(36))
BEGIN
    DELETE FROM `PLCPlusAccount` WHERE `PLCPlusAccount`.`IDPLCPlusAccount` = `IDPLCPlusAccount`;
END //

CREATE PROCEDURE usp_DeletePLCPlusAccountDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLCPlusAccount`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLCPlusAccountAll()
BEGIN
    SELECT * FROM `PLCPlusAccount`;
END //

CREATE PROCEDURE usp_SelectPLCPlusAccountDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLCPlusAccount`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLIMN(
    IN `IDPLIMN` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `GMDSS` TEXT,
    IN `IDISP` CHAR(36),
    IN `IDLoaiThietbi` CHAR(36),
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `NgayCap` DATETIME(3),
    IN `NgayHoaMang` DATETIME(3),
    IN `NgayHuyHoaMang` DATETIME(3),
    IN `TienCap` DOUBLE,
    IN `GhiChu` TEXT,
    IN `SoThongBaoCapMa` TEXT,
    IN `TenPhuongTien` TEXT,
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `DichVu` TEXT)
BEGIN
    INSERT INTO `PLIMN` (`IDPLIMN`, `IDHopDong`, `GMDSS`, `IDISP`, `IDLoaiThietbi`, `IDChungLoaiThietBi`, `Serial`, `NgayCap`, `NgayHoaMang`, `NgayHuyHoaMang`, `TienCap`, `GhiChu`, `SoThongBaoCapMa`, `TenPhuongTien`, `IDLoaiPhuongTien`, `DichVu`)
    VALUES (`IDPLIMN`, `IDHopDong`, `GMDSS`, `IDISP`, `IDLoaiThietbi`, `IDChungLoaiThietBi`, `Serial`, `NgayCap`, `NgayHoaMang`, `NgayHuyHoaMang`, `TienCap`, `GhiChu`, `SoThongBaoCapMa`, `TenPhuongTien`, `IDLoaiPhuongTien`, `DichVu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLIMN(
    IN `IDPLIMN` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `GMDSS` TEXT,
    IN `IDISP` CHAR(36),
    IN `IDLoaiThietbi` CHAR(36),
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `NgayCap` DATETIME(3),
    IN `NgayHoaMang` DATETIME(3),
    IN `NgayHuyHoaMang` DATETIME(3),
    IN `TienCap` DOUBLE,
    IN `GhiChu` TEXT,
    IN `SoThongBaoCapMa` TEXT,
    IN `TenPhuongTien` TEXT,
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `DichVu` TEXT)
BEGIN
    INSERT INTO `PLIMN` (`IDPLIMN`, `IDHopDong`, `GMDSS`, `IDISP`, `IDLoaiThietbi`, `IDChungLoaiThietBi`, `Serial`, `NgayCap`, `NgayHoaMang`, `NgayHuyHoaMang`, `TienCap`, `GhiChu`, `SoThongBaoCapMa`, `TenPhuongTien`, `IDLoaiPhuongTien`, `DichVu`)
    VALUES (`IDPLIMN`, `IDHopDong`, `GMDSS`, `IDISP`, `IDLoaiThietbi`, `IDChungLoaiThietBi`, `Serial`, `NgayCap`, `NgayHoaMang`, `NgayHuyHoaMang`, `TienCap`, `GhiChu`, `SoThongBaoCapMa`, `TenPhuongTien`, `IDLoaiPhuongTien`, `DichVu`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `GMDSS` = VALUES(`GMDSS`),
        `IDISP` = VALUES(`IDISP`),
        `IDLoaiThietbi` = VALUES(`IDLoaiThietbi`),
        `IDChungLoaiThietBi` = VALUES(`IDChungLoaiThietBi`),
        `Serial` = VALUES(`Serial`),
        `NgayCap` = VALUES(`NgayCap`),
        `NgayHoaMang` = VALUES(`NgayHoaMang`),
        `NgayHuyHoaMang` = VALUES(`NgayHuyHoaMang`),
        `TienCap` = VALUES(`TienCap`),
        `GhiChu` = VALUES(`GhiChu`),
        `SoThongBaoCapMa` = VALUES(`SoThongBaoCapMa`),
        `TenPhuongTien` = VALUES(`TenPhuongTien`),
        `IDLoaiPhuongTien` = VALUES(`IDLoaiPhuongTien`),
        `DichVu` = VALUES(`DichVu`);
END //

CREATE PROCEDURE usp_DeletePLIMN(IN `IDPLIMN` CHAR(36))
BEGIN
    DELETE FROM `PLIMN` WHERE `PLIMN`.`IDPLIMN` = `IDPLIMN`;
END //

CREATE PROCEDURE usp_DeletePLIMNDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLIMN`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLIMNAll()
BEGIN
    SELECT * FROM `PLIMN`;
END //

CREATE PROCEDURE usp_SelectPLIMNDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLIMN`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLIMNDichVu(
    IN `IDPLIMNDichVu` CHAR(36),
    IN `IDPLIMN` CHAR(36),
    IN `IMN` TEXT,
    IN `IDDichVu` CHAR(36))
BEGIN
    INSERT INTO `PLIMNDichVu` (`IDPLIMNDichVu`, `IDPLIMN`, `IMN`, `IDDichVu`)
    VALUES (`IDPLIMNDichVu`, `IDPLIMN`, `IMN`, `IDDichVu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLIMNDichVu(
    IN `IDPLIMNDichVu` CHAR(36),
    IN `IDPLIMN` CHAR(36),
    IN `IMN` TEXT,
    IN `IDDichVu` CHAR(36))
BEGIN
    INSERT INTO `PLIMNDichVu` (`IDPLIMNDichVu`, `IDPLIMN`, `IMN`, `IDDichVu`)
    VALUES (`IDPLIMNDichVu`, `IDPLIMN`, `IMN`, `IDDichVu`)
    ON DUPLICATE KEY UPDATE
        `IDPLIMN` = VALUES(`IDPLIMN`),
        `IMN` = VALUES(`IMN`),
        `IDDichVu` = VALUES(`IDDichVu`);
END //

CREATE PROCEDURE usp_DeletePLIMNDichVu(IN `IDPLIMNDichVu` CHAR(36))
BEGIN
    DELETE FROM `PLIMNDichVu` WHERE `PLIMNDichVu`.`IDPLIMNDichVu` = `IDPLIMNDichVu`;
END //

CREATE PROCEDURE usp_DeletePLIMNDichVuDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLIMNDichVu`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLIMNDichVuAll()
BEGIN
    SELECT * FROM `PLIMNDichVu`;
END //

CREATE PROCEDURE usp_SelectPLIMNDichVuDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLIMNDichVu`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLInmarsat(
    IN `IDPLInmarsat` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TenTau` TEXT,
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `IMN` TEXT,
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT)
BEGIN
    INSERT INTO `PLInmarsat` (`IDPLInmarsat`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    VALUES (`IDPLInmarsat`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`);
END //

CREATE PROCEDURE usp_InsertUpdatePLInmarsat(
    IN `IDPLInmarsat` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TenTau` TEXT,
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `IMN` TEXT,
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT)
BEGIN
    INSERT INTO `PLInmarsat` (`IDPLInmarsat`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    VALUES (`IDPLInmarsat`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `SoPL` = VALUES(`SoPL`),
        `NgayKy` = VALUES(`NgayKy`),
        `TenTau` = VALUES(`TenTau`),
        `IDChungLoaiThietBi` = VALUES(`IDChungLoaiThietBi`),
        `Serial` = VALUES(`Serial`),
        `IMN` = VALUES(`IMN`),
        `TienKyQuy` = VALUES(`TienKyQuy`),
        `GhiChu` = VALUES(`GhiChu`),
        `NgayThanhLy` = VALUES(`NgayThanhLy`),
        `LyDoThanhLy` = VALUES(`LyDoThanhLy`);
END //

CREATE PROCEDURE usp_DeletePLInmarsat(IN `IDPLInmarsat` CHAR(36))
BEGIN
    DELETE FROM `PLInmarsat` WHERE `PLInmarsat`.`IDPLInmarsat` = `IDPLInmarsat`;
END //

CREATE PROCEDURE usp_DeletePLInmarsatDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLInmarsat`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLInmarsatAll()
BEGIN
    SELECT * FROM `PLInmarsat`;
END //

CREATE PROCEDURE usp_SelectPLInmarsatDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLInmarsat`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLInmarsatIMN(
    IN `IDPLInmarsatIMN` CHAR(36),
    IN `TenPhuongTien` TEXT,
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `IMN` TEXT,
    IN `IDLoaiDVIMN` CHAR(36),
    IN `GhiChu` TEXT,
    IN `IDPLInmarsat` CHAR(36))
BEGIN
    INSERT INTO `PLInmarsatIMN` (`IDPLInmarsatIMN`, `TenPhuongTien`, `IDLoaiPhuongTien`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `IDLoaiDVIMN`, `GhiChu`, `IDPLInmarsat`)
    VALUES (`IDPLInmarsatIMN`, `TenPhuongTien`, `IDLoaiPhuongTien`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `IDLoaiDVIMN`, `GhiChu`, `IDPLInmarsat`);
END //

CREATE PROCEDURE usp_InsertUpdatePLInmarsatIMN(
    IN `IDPLInmarsatIMN` CHAR(36),
    IN `TenPhuongTien` TEXT,
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `IMN` TEXT,
    IN `IDLoaiDVIMN` CHAR(36),
    IN `GhiChu` TEXT,
    IN `IDPLInmarsat` CHAR(36))
BEGIN
    INSERT INTO `PLInmarsatIMN` (`IDPLInmarsatIMN`, `TenPhuongTien`, `IDLoaiPhuongTien`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `IDLoaiDVIMN`, `GhiChu`, `IDPLInmarsat`)
    VALUES (`IDPLInmarsatIMN`, `TenPhuongTien`, `IDLoaiPhuongTien`, `IDChungLoaiThietBi`, `Serial`, `IMN`, `IDLoaiDVIMN`, `GhiChu`, `IDPLInmarsat`)
    ON DUPLICATE KEY UPDATE
        `TenPhuongTien` = VALUES(`TenPhuongTien`),
        `IDLoaiPhuongTien` = VALUES(`IDLoaiPhuongTien`),
        `IDChungLoaiThietBi` = VALUES(`IDChungLoaiThietBi`),
        `Serial` = VALUES(`Serial`),
        `IMN` = VALUES(`IMN`),
        `IDLoaiDVIMN` = VALUES(`IDLoaiDVIMN`),
        `GhiChu` = VALUES(`GhiChu`),
        `IDPLInmarsat` = VALUES(`IDPLInmarsat`);
END //

CREATE PROCEDURE usp_DeletePLInmarsatIMN(IN `IDPLInmarsatIMN` CHAR(36))
BEGIN
    DELETE FROM `PLInmarsatIMN` WHERE `PLInmarsatIMN`.`IDPLInmarsatIMN` = `IDPLInmarsatIMN`;
END //

CREATE PROCEDURE usp_DeletePLInmarsatIMNDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLInmarsatIMN`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLInmarsatIMNAll()
BEGIN
    SELECT * FROM `PLInmarsatIMN`;
END //

CREATE PROCEDURE usp_SelectPLInmarsatIMNDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLInmarsatIMN`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLKhac(
    IN `IDPLKhac` CHAR(36),
    IN `IDHopdong` CHAR(36),
    IN `IDLoaiDVKhac` CHAR(36),
    IN `NoiDung` TEXT,
    IN `DaGiaoHang` INT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLKhac` (`IDPLKhac`, `IDHopdong`, `IDLoaiDVKhac`, `NoiDung`, `DaGiaoHang`, `GhiChu`)
    VALUES (`IDPLKhac`, `IDHopdong`, `IDLoaiDVKhac`, `NoiDung`, `DaGiaoHang`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLKhac(
    IN `IDPLKhac` CHAR(36),
    IN `IDHopdong` CHAR(36),
    IN `IDLoaiDVKhac` CHAR(36),
    IN `NoiDung` TEXT,
    IN `DaGiaoHang` INT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLKhac` (`IDPLKhac`, `IDHopdong`, `IDLoaiDVKhac`, `NoiDung`, `DaGiaoHang`, `GhiChu`)
    VALUES (`IDPLKhac`, `IDHopdong`, `IDLoaiDVKhac`, `NoiDung`, `DaGiaoHang`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `IDHopdong` = VALUES(`IDHopdong`),
        `IDLoaiDVKhac` = VALUES(`IDLoaiDVKhac`),
        `NoiDung` = VALUES(`NoiDung`),
        `DaGiaoHang` = VALUES(`DaGiaoHang`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePLKhac(IN `IDPLKhac` CHAR(36))
BEGIN
    DELETE FROM `PLKhac` WHERE `PLKhac`.`IDPLKhac` = `IDPLKhac`;
END //

CREATE PROCEDURE usp_DeletePLKhacDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLKhac`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLKhacAll()
BEGIN
    SELECT * FROM `PLKhac`;
END //

CREATE PROCEDURE usp_SelectPLKhacDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLKhac`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLKyThuat(
    IN `IDPLKyThuat` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `TenTau` TEXT,
    IN `NgayHetHanHD` DATETIME(3),
    IN `TienDV` DOUBLE,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLKyThuat` (`IDPLKyThuat`, `IDHopDong`, `TenTau`, `NgayHetHanHD`, `TienDV`, `GhiChu`)
    VALUES (`IDPLKyThuat`, `IDHopDong`, `TenTau`, `NgayHetHanHD`, `TienDV`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLKyThuat(
    IN `IDPLKyThuat` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `TenTau` TEXT,
    IN `NgayHetHanHD` DATETIME(3),
    IN `TienDV` DOUBLE,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLKyThuat` (`IDPLKyThuat`, `IDHopDong`, `TenTau`, `NgayHetHanHD`, `TienDV`, `GhiChu`)
    VALUES (`IDPLKyThuat`, `IDHopDong`, `TenTau`, `NgayHetHanHD`, `TienDV`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `TenTau` = VALUES(`TenTau`),
        `NgayHetHanHD` = VALUES(`NgayHetHanHD`),
        `TienDV` = VALUES(`TienDV`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePLKyThuat(IN `IDPLKyThuat` CHAR(36))
BEGIN
    DELETE FROM `PLKyThuat` WHERE `PLKyThuat`.`IDPLKyThuat` = `IDPLKyThuat`;
END //

CREATE PROCEDURE usp_DeletePLKyThuatDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLKyThuat`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLKyThuatAll()
BEGIN
    SELECT * FROM `PLKyThuat`;
END //

CREATE PROCEDURE usp_SelectPLKyThuatDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLKyThuat`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLKyThuatThietBi(
    IN `IDPLKyThuatThietBi` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `IDThietBi` CHAR(36),
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `IDNhaSXTB` CHAR(36),
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLKyThuatThietBi` (`IDPLKyThuatThietBi`, `IDHopDong`, `IDThietBi`, `IDChungLoaiThietBi`, `Serial`, `IDNhaSXTB`, `GhiChu`)
    VALUES (`IDPLKyThuatThietBi`, `IDHopDong`, `IDThietBi`, `IDChungLoaiThietBi`, `Serial`, `IDNhaSXTB`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLKyThuatThietBi(
    IN `IDPLKyThuatThietBi` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `IDThietBi` CHAR(36),
    IN `IDChungLoaiThietBi` CHAR(36),
    IN `Serial` TEXT,
    IN `IDNhaSXTB` CHAR(36),
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLKyThuatThietBi` (`IDPLKyThuatThietBi`, `IDHopDong`, `IDThietBi`, `IDChungLoaiThietBi`, `Serial`, `IDNhaSXTB`, `GhiChu`)
    VALUES (`IDPLKyThuatThietBi`, `IDHopDong`, `IDThietBi`, `IDChungLoaiThietBi`, `Serial`, `IDNhaSXTB`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `IDThietBi` = VALUES(`IDThietBi`),
        `IDChungLoaiThietBi` = VALUES(`IDChungLoaiThietBi`),
        `Serial` = VALUES(`Serial`),
        `IDNhaSXTB` = VALUES(`IDNhaSXTB`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePLKyThuatThietBi(IN `IDPLKyThuatThietBi` CHAR(36))
BEGIN
    DELETE FROM `PLKyThuatThietBi` WHERE `PLKyThuatThietBi`.`IDPLKyThuatThietBi` = `IDPLKyThuatThietBi`;
END //

CREATE PROCEDURE usp_DeletePLKyThuatThietBiDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLKyThuatThietBi`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLKyThuatThietBiAll()
BEGIN
    SELECT * FROM `PLKyThuatThietBi`;
END //

CREATE PROCEDURE usp_SelectPLKyThuatThietBiDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLKyThuatThietBi`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLMMSI(
    IN `IDPLMMSI` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `NgayCapMa` DATETIME(3),
    IN `TenTau` TEXT,
    IN `HoHieu` TEXT,
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `TongDungTich` DOUBLE,
    IN `SoNguoi` DOUBLE,
    IN `IDCQDangKy` CHAR(36),
    IN `IMO` TEXT,
    IN `MMSI` TEXT,
    IN `TienCap` DOUBLE,
    IN `NguoiThue` TEXT,
    IN `DiaChi` TEXT,
    IN `DiaChiIDTinh` CHAR(36),
    IN `DiaChiLHKhan` TEXT,
    IN `DiaChiLHKhanIDTinh` CHAR(36),
    IN `DienThoaiKhan` TEXT,
    IN `FaxKhan` TEXT,
    IN `GhiChu` TEXT,
    IN `SoThongBaoCapMa` TEXT,
    IN `IDMucDich` CHAR(36),
    IN `ChieuDai` DOUBLE,
    IN `IDMauSacThanTau` CHAR(36),
    IN `IDMauSacCabin` CHAR(36),
    IN `IDCoQuanDangKiem` CHAR(36),
    IN `NgayCapChungNhanDangKiem` DATETIME(3),
    IN `PhuongTienCuuSinh` TEXT,
    IN `Email` TEXT)
BEGIN
    INSERT INTO `PLMMSI` (`IDPLMMSI`, `IDHopDong`, `NgayCapMa`, `TenTau`, `HoHieu`, `IDLoaiPhuongTien`, `TongDungTich`, `SoNguoi`, `IDCQDangKy`, `IMO`, `MMSI`, `TienCap`, `NguoiThue`, `DiaChi`, `DiaChiIDTinh`, `DiaChiLHKhan`, `DiaChiLHKhanIDTinh`, `DienThoaiKhan`, `FaxKhan`, `GhiChu`, `SoThongBaoCapMa`, `IDMucDich`, `ChieuDai`, `IDMauSacThanTau`, `IDMauSacCabin`, `IDCoQuanDangKiem`, `NgayCapChungNhanDangKiem`, `PhuongTienCuuSinh`, `Email`)
    VALUES (`IDPLMMSI`, `IDHopDong`, `NgayCapMa`, `TenTau`, `HoHieu`, `IDLoaiPhuongTien`, `TongDungTich`, `SoNguoi`, `IDCQDangKy`, `IMO`, `MMSI`, `TienCap`, `NguoiThue`, `DiaChi`, `DiaChiIDTinh`, `DiaChiLHKhan`, `DiaChiLHKhanIDTinh`, `DienThoaiKhan`, `FaxKhan`, `GhiChu`, `SoThongBaoCapMa`, `IDMucDich`, `ChieuDai`, `IDMauSacThanTau`, `IDMauSacCabin`, `IDCoQuanDangKiem`, `NgayCapChungNhanDangKiem`, `PhuongTienCuuSinh`, `Email`);
END //

CREATE PROCEDURE usp_InsertUpdatePLMMSI(
    IN `IDPLMMSI` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `NgayCapMa` DATETIME(3),
    IN `TenTau` TEXT,
    IN `HoHieu` TEXT,
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `TongDungTich` DOUBLE,
    IN `SoNguoi` DOUBLE,
    IN `IDCQDangKy` CHAR(36),
    IN `IMO` TEXT,
    IN `MMSI` TEXT,
    IN `TienCap` DOUBLE,
    IN `NguoiThue` TEXT,
    IN `DiaChi` TEXT,
    IN `DiaChiIDTinh` CHAR(36),
    IN `DiaChiLHKhan` TEXT,
    IN `DiaChiLHKhanIDTinh` CHAR(36),
    IN `DienThoaiKhan` TEXT,
    IN `FaxKhan` TEXT,
    IN `GhiChu` TEXT,
    IN `SoThongBaoCapMa` TEXT,
    IN `IDMucDich` CHAR(36),
    IN `ChieuDai` DOUBLE,
    IN `IDMauSacThanTau` CHAR(36),
    IN `IDMauSacCabin` CHAR(36),
    IN `IDCoQuanDangKiem` CHAR(36),
    IN `NgayCapChungNhanDangKiem` DATETIME(3),
    IN `PhuongTienCuuSinh` TEXT,
    IN `Email` TEXT)
BEGIN
    INSERT INTO `PLMMSI` (`IDPLMMSI`, `IDHopDong`, `NgayCapMa`, `TenTau`, `HoHieu`, `IDLoaiPhuongTien`, `TongDungTich`, `SoNguoi`, `IDCQDangKy`, `IMO`, `MMSI`, `TienCap`, `NguoiThue`, `DiaChi`, `DiaChiIDTinh`, `DiaChiLHKhan`, `DiaChiLHKhanIDTinh`, `DienThoaiKhan`, `FaxKhan`, `GhiChu`, `SoThongBaoCapMa`, `IDMucDich`, `ChieuDai`, `IDMauSacThanTau`, `IDMauSacCabin`, `IDCoQuanDangKiem`, `NgayCapChungNhanDangKiem`, `PhuongTienCuuSinh`, `Email`)
    VALUES (`IDPLMMSI`, `IDHopDong`, `NgayCapMa`, `TenTau`, `HoHieu`, `IDLoaiPhuongTien`, `TongDungTich`, `SoNguoi`, `IDCQDangKy`, `IMO`, `MMSI`, `TienCap`, `NguoiThue`, `DiaChi`, `DiaChiIDTinh`, `DiaChiLHKhan`, `DiaChiLHKhanIDTinh`, `DienThoaiKhan`, `FaxKhan`, `GhiChu`, `SoThongBaoCapMa`, `IDMucDich`, `ChieuDai`, `IDMauSacThanTau`, `IDMauSacCabin`, `IDCoQuanDangKiem`, `NgayCapChungNhanDangKiem`, `PhuongTienCuuSinh`, `Email`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `NgayCapMa` = VALUES(`NgayCapMa`),
        `TenTau` = VALUES(`TenTau`),
        `HoHieu` = VALUES(`HoHieu`),
        `IDLoaiPhuongTien` = VALUES(`IDLoaiPhuongTien`),
        `TongDungTich` = VALUES(`TongDungTich`),
        `SoNguoi` = VALUES(`SoNguoi`),
        `IDCQDangKy` = VALUES(`IDCQDangKy`),
        `IMO` = VALUES(`IMO`),
        `MMSI` = VALUES(`MMSI`),
        `TienCap` = VALUES(`TienCap`),
        `NguoiThue` = VALUES(`NguoiThue`),
        `DiaChi` = VALUES(`DiaChi`),
        `DiaChiIDTinh` = VALUES(`DiaChiIDTinh`),
        `DiaChiLHKhan` = VALUES(`DiaChiLHKhan`),
        `DiaChiLHKhanIDTinh` = VALUES(`DiaChiLHKhanIDTinh`),
        `DienThoaiKhan` = VALUES(`DienThoaiKhan`),
        `FaxKhan` = VALUES(`FaxKhan`),
        `GhiChu` = VALUES(`GhiChu`),
        `SoThongBaoCapMa` = VALUES(`SoThongBaoCapMa`),
        `IDMucDich` = VALUES(`IDMucDich`),
        `ChieuDai` = VALUES(`ChieuDai`),
        `IDMauSacThanTau` = VALUES(`IDMauSacThanTau`),
        `IDMauSacCabin` = VALUES(`IDMauSacCabin`),
        `IDCoQuanDangKiem` = VALUES(`IDCoQuanDangKiem`),
        `NgayCapChungNhanDangKiem` = VALUES(`NgayCapChungNhanDangKiem`),
        `PhuongTienCuuSinh` = VALUES(`PhuongTienCuuSinh`),
        `Email` = VALUES(`Email`);
END //

CREATE PROCEDURE usp_DeletePLMMSI(IN `IDPLMMSI` CHAR(36))
BEGIN
    DELETE FROM `PLMMSI` WHERE `PLMMSI`.`IDPLMMSI` = `IDPLMMSI`;
END //

CREATE PROCEDURE usp_DeletePLMMSIDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLMMSI`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLMMSIAll()
BEGIN
    SELECT * FROM `PLMMSI`;
END //

CREATE PROCEDURE usp_SelectPLMMSIDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLMMSI`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLVT02(
    IN `IDPLVT02` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TenTau` TEXT,
    IN `IMN` TEXT,
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT,
    IN `IMNs` TEXT)
BEGIN
    INSERT INTO `PLVT02` (`IDPLVT02`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`, `IMNs`)
    VALUES (`IDPLVT02`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`, `IMNs`);
END //

CREATE PROCEDURE usp_InsertUpdatePLVT02(
    IN `IDPLVT02` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TenTau` TEXT,
    IN `IMN` TEXT,
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT,
    IN `IMNs` TEXT)
BEGIN
    INSERT INTO `PLVT02` (`IDPLVT02`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`, `IMNs`)
    VALUES (`IDPLVT02`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `IMN`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`, `IMNs`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `SoPL` = VALUES(`SoPL`),
        `NgayKy` = VALUES(`NgayKy`),
        `TenTau` = VALUES(`TenTau`),
        `IMN` = VALUES(`IMN`),
        `TienKyQuy` = VALUES(`TienKyQuy`),
        `GhiChu` = VALUES(`GhiChu`),
        `NgayThanhLy` = VALUES(`NgayThanhLy`),
        `LyDoThanhLy` = VALUES(`LyDoThanhLy`),
        `IMNs` = VALUES(`IMNs`);
END //

CREATE PROCEDURE usp_DeletePLVT02(IN `IDPLVT02` CHAR(36))
BEGIN
    DELETE FROM `PLVT02` WHERE `PLVT02`.`IDPLVT02` = `IDPLVT02`;
END //

CREATE PROCEDURE usp_DeletePLVT02Dynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLVT02`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLVT02All()
BEGIN
    SELECT * FROM `PLVT02`;
END //

CREATE PROCEDURE usp_SelectPLVT02Dynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLVT02`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLVTDHangHai(
    IN `IDPLVTDHangHai` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TenTau` TEXT,
    IN `SoThueBao` TEXT,
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT)
BEGIN
    INSERT INTO `PLVTDHangHai` (`IDPLVTDHangHai`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `SoThueBao`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    VALUES (`IDPLVTDHangHai`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `SoThueBao`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`);
END //

CREATE PROCEDURE usp_InsertUpdatePLVTDHangHai(
    IN `IDPLVTDHangHai` CHAR(36),
    IN `IDHopDong` CHAR(36),
    IN `SoPL` TEXT,
    IN `NgayKy` DATETIME(3),
    IN `TenTau` TEXT,
    IN `SoThueBao` TEXT,
    IN `TienKyQuy` DOUBLE,
    IN `GhiChu` TEXT,
    IN `NgayThanhLy` DATETIME(3),
    IN `LyDoThanhLy` TEXT)
BEGIN
    INSERT INTO `PLVTDHangHai` (`IDPLVTDHangHai`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `SoThueBao`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    VALUES (`IDPLVTDHangHai`, `IDHopDong`, `SoPL`, `NgayKy`, `TenTau`, `SoThueBao`, `TienKyQuy`, `GhiChu`, `NgayThanhLy`, `LyDoThanhLy`)
    ON DUPLICATE KEY UPDATE
        `IDHopDong` = VALUES(`IDHopDong`),
        `SoPL` = VALUES(`SoPL`),
        `NgayKy` = VALUES(`NgayKy`),
        `TenTau` = VALUES(`TenTau`),
        `SoThueBao` = VALUES(`SoThueBao`),
        `TienKyQuy` = VALUES(`TienKyQuy`),
        `GhiChu` = VALUES(`GhiChu`),
        `NgayThanhLy` = VALUES(`NgayThanhLy`),
        `LyDoThanhLy` = VALUES(`LyDoThanhLy`);
END //

CREATE PROCEDURE usp_DeletePLVTDHangHai(IN `IDPLVTDHangHai` CHAR(36))
BEGIN
    DELETE FROM `PLVTDHangHai` WHERE `PLVTDHangHai`.`IDPLVTDHangHai` = `IDPLVTDHangHai`;
END //

CREATE PROCEDURE usp_DeletePLVTDHangHaiDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLVTDHangHai`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLVTDHangHaiAll()
BEGIN
    SELECT * FROM `PLVTDHangHai`;
END //

CREATE PROCEDURE usp_SelectPLVTDHangHaiDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLVTDHangHai`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPLVTDHangHaiThueBao(
    IN `IDPLVTDHangHaiThueBao` CHAR(36),
    IN `IDPLVTDHangHai` CHAR(36),
    IN `TenTau` TEXT,
    IN `BienSoTau` TEXT,
    IN `NgayCapPhepTanSo` DATETIME(3),
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `NguoiSuDung` TEXT,
    IN `IDChucDanh` CHAR(36),
    IN `SoThueBao` TEXT,
    IN `IDHinhThucDichVu` CHAR(36),
    IN `SoDTLienLacs` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLVTDHangHaiThueBao` (`IDPLVTDHangHaiThueBao`, `IDPLVTDHangHai`, `TenTau`, `BienSoTau`, `NgayCapPhepTanSo`, `IDLoaiPhuongTien`, `NguoiSuDung`, `IDChucDanh`, `SoThueBao`, `IDHinhThucDichVu`, `SoDTLienLacs`, `GhiChu`)
    VALUES (`IDPLVTDHangHaiThueBao`, `IDPLVTDHangHai`, `TenTau`, `BienSoTau`, `NgayCapPhepTanSo`, `IDLoaiPhuongTien`, `NguoiSuDung`, `IDChucDanh`, `SoThueBao`, `IDHinhThucDichVu`, `SoDTLienLacs`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdatePLVTDHangHaiThueBao(
    IN `IDPLVTDHangHaiThueBao` CHAR(36),
    IN `IDPLVTDHangHai` CHAR(36),
    IN `TenTau` TEXT,
    IN `BienSoTau` TEXT,
    IN `NgayCapPhepTanSo` DATETIME(3),
    IN `IDLoaiPhuongTien` CHAR(36),
    IN `NguoiSuDung` TEXT,
    IN `IDChucDanh` CHAR(36),
    IN `SoThueBao` TEXT,
    IN `IDHinhThucDichVu` CHAR(36),
    IN `SoDTLienLacs` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `PLVTDHangHaiThueBao` (`IDPLVTDHangHaiThueBao`, `IDPLVTDHangHai`, `TenTau`, `BienSoTau`, `NgayCapPhepTanSo`, `IDLoaiPhuongTien`, `NguoiSuDung`, `IDChucDanh`, `SoThueBao`, `IDHinhThucDichVu`, `SoDTLienLacs`, `GhiChu`)
    VALUES (`IDPLVTDHangHaiThueBao`, `IDPLVTDHangHai`, `TenTau`, `BienSoTau`, `NgayCapPhepTanSo`, `IDLoaiPhuongTien`, `NguoiSuDung`, `IDChucDanh`, `SoThueBao`, `IDHinhThucDichVu`, `SoDTLienLacs`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `IDPLVTDHangHai` = VALUES(`IDPLVTDHangHai`),
        `TenTau` = VALUES(`TenTau`),
        `BienSoTau` = VALUES(`BienSoTau`),
        `NgayCapPhepTanSo` = VALUES(`NgayCapPhepTanSo`),
        `IDLoaiPhuongTien` = VALUES(`IDLoaiPhuongTien`),
        `NguoiSuDung` = VALUES(`NguoiSuDung`),
        `IDChucDanh` = VALUES(`IDChucDanh`),
        `SoThueBao` = VALUES(`SoThueBao`),
        `IDHinhThucDichVu` = VALUES(`IDHinhThucDichVu`),
        `SoDTLienLacs` = VALUES(`SoDTLienLacs`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeletePLVTDHangHaiThueBao(IN `IDPLVTDHangHaiThueBao` CHAR(36))
BEGIN
    DELETE FROM `PLVTDHangHaiThueBao` WHERE `PLVTDHangHaiThueBao`.`IDPLVTDHangHaiThueBao` = `IDPLVTDHangHaiThueBao`;
END //

CREATE PROCEDURE usp_DeletePLVTDHangHaiThueBaoDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PLVTDHangHaiThueBao`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPLVTDHangHaiThueBaoAll()
BEGIN
    SELECT * FROM `PLVTDHangHaiThueBao`;
END //

CREATE PROCEDURE usp_SelectPLVTDHangHaiThueBaoDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PLVTDHangHaiThueBao`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintDataSource(
    IN `IDPrintDataSource` CHAR(36),
    IN `PrintDataSourceName` TEXT,
    IN `SQL` LONGTEXT,
    IN `SQLType` INT)
BEGIN
    INSERT INTO `PrintDataSource` (`IDPrintDataSource`, `PrintDataSourceName`, `SQL`, `SQLType`)
    VALUES (`IDPrintDataSource`, `PrintDataSourceName`, `SQL`, `SQLType`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintDataSource(
    IN `IDPrintDataSource` CHAR(36),
    IN `PrintDataSourceName` TEXT,
    IN `SQL` LONGTEXT,
    IN `SQLType` INT)
BEGIN
    INSERT INTO `PrintDataSource` (`IDPrintDataSource`, `PrintDataSourceName`, `SQL`, `SQLType`)
    VALUES (`IDPrintDataSource`, `PrintDataSourceName`, `SQL`, `SQLType`)
    ON DUPLICATE KEY UPDATE
        `PrintDataSourceName` = VALUES(`PrintDataSourceName`),
        `SQL` = VALUES(`SQL`),
        `SQLType` = VALUES(`SQLType`);
END //

CREATE PROCEDURE usp_DeletePrintDataSource(IN `IDPrintDataSource` CHAR(36))
BEGIN
    DELETE FROM `PrintDataSource` WHERE `PrintDataSource`.`IDPrintDataSource` = `IDPrintDataSource`;
END //

CREATE PROCEDURE usp_DeletePrintDataSourceDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintDataSource`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintDataSourceAll()
BEGIN
    SELECT * FROM `PrintDataSource`;
END //

CREATE PROCEDURE usp_SelectPrintDataSourceDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintDataSource`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintItem(
    IN `IDPrintItem` CHAR(36),
    IN `IDPrintPage` CHAR(36),
    IN `PrintItemName` TEXT,
    IN `X` INT,
    IN `Y` INT,
    IN `Width` INT,
    IN `Height` INT,
    IN `DataField` TEXT,
    IN `IDPrintDataSource` CHAR(36))
BEGIN
    INSERT INTO `PrintItem` (`IDPrintItem`, `IDPrintPage`, `PrintItemName`, `X`, `Y`, `Width`, `Height`, `DataField`, `IDPrintDataSource`)
    VALUES (`IDPrintItem`, `IDPrintPage`, `PrintItemName`, `X`, `Y`, `Width`, `Height`, `DataField`, `IDPrintDataSource`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintItem(
    IN `IDPrintItem` CHAR(36),
    IN `IDPrintPage` CHAR(36),
    IN `PrintItemName` TEXT,
    IN `X` INT,
    IN `Y` INT,
    IN `Width` INT,
    IN `Height` INT,
    IN `DataField` TEXT,
    IN `IDPrintDataSource` CHAR(36))
BEGIN
    INSERT INTO `PrintItem` (`IDPrintItem`, `IDPrintPage`, `PrintItemName`, `X`, `Y`, `Width`, `Height`, `DataField`, `IDPrintDataSource`)
    VALUES (`IDPrintItem`, `IDPrintPage`, `PrintItemName`, `X`, `Y`, `Width`, `Height`, `DataField`, `IDPrintDataSource`)
    ON DUPLICATE KEY UPDATE
        `IDPrintPage` = VALUES(`IDPrintPage`),
        `PrintItemName` = VALUES(`PrintItemName`),
        `X` = VALUES(`X`),
        `Y` = VALUES(`Y`),
        `Width` = VALUES(`Width`),
        `Height` = VALUES(`Height`),
        `DataField` = VALUES(`DataField`),
        `IDPrintDataSource` = VALUES(`IDPrintDataSource`);
END //

CREATE PROCEDURE usp_DeletePrintItem(IN `IDPrintItem` CHAR(36))
BEGIN
    DELETE FROM `PrintItem` WHERE `PrintItem`.`IDPrintItem` = `IDPrintItem`;
END //

CREATE PROCEDURE usp_DeletePrintItemDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintItem`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintItemAll()
BEGIN
    SELECT * FROM `PrintItem`;
END //

CREATE PROCEDURE usp_SelectPrintItemDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintItem`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintPage(
    IN `IDPrintPage` CHAR(36),
    IN `IDPrintService` CHAR(36),
    IN `PrintPageName` TEXT,
    IN `PageIndex` INT,
    IN `ImagePath` LONGBLOB,
    IN `IDPrintDataSource` CHAR(36))
BEGIN
    INSERT INTO `PrintPage` (`IDPrintPage`, `IDPrintService`, `PrintPageName`, `PageIndex`, `ImagePath`, `IDPrintDataSource`)
    VALUES (`IDPrintPage`, `IDPrintService`, `PrintPageName`, `PageIndex`, `ImagePath`, `IDPrintDataSource`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintPage(
    IN `IDPrintPage` CHAR(36),
    IN `IDPrintService` CHAR(36),
    IN `PrintPageName` TEXT,
    IN `PageIndex` INT,
    IN `ImagePath` LONGBLOB,
    IN `IDPrintDataSource` CHAR(36))
BEGIN
    INSERT INTO `PrintPage` (`IDPrintPage`, `IDPrintService`, `PrintPageName`, `PageIndex`, `ImagePath`, `IDPrintDataSource`)
    VALUES (`IDPrintPage`, `IDPrintService`, `PrintPageName`, `PageIndex`, `ImagePath`, `IDPrintDataSource`)
    ON DUPLICATE KEY UPDATE
        `IDPrintService` = VALUES(`IDPrintService`),
        `PrintPageName` = VALUES(`PrintPageName`),
        `PageIndex` = VALUES(`PageIndex`),
        `ImagePath` = VALUES(`ImagePath`),
        `IDPrintDataSource` = VALUES(`IDPrintDataSource`);
END //

CREATE PROCEDURE usp_DeletePrintPage(IN `IDPrintPage` CHAR(36))
BEGIN
    DELETE FROM `PrintPage` WHERE `PrintPage`.`IDPrintPage` = `IDPrintPage`;
END //

CREATE PROCEDURE usp_DeletePrintPageDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintPage`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintPageAll()
BEGIN
    SELECT * FROM `PrintPage`;
END //

CREATE PROCEDURE usp_SelectPrintPageDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintPage`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintParameter(
    IN `IDPrintParameter` CHAR(36),
    IN `IDPrintDataSource` CHAR(36),
    IN `PrintParameterName` TEXT,
    IN `PrintParameterType` TEXT,
    IN `Value` TEXT)
BEGIN
    INSERT INTO `PrintParameter` (`IDPrintParameter`, `IDPrintDataSource`, `PrintParameterName`, `PrintParameterType`, `Value`)
    VALUES (`IDPrintParameter`, `IDPrintDataSource`, `PrintParameterName`, `PrintParameterType`, `Value`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintParameter(
    IN `IDPrintParameter` CHAR(36),
    IN `IDPrintDataSource` CHAR(36),
    IN `PrintParameterName` TEXT,
    IN `PrintParameterType` TEXT,
    IN `Value` TEXT)
BEGIN
    INSERT INTO `PrintParameter` (`IDPrintParameter`, `IDPrintDataSource`, `PrintParameterName`, `PrintParameterType`, `Value`)
    VALUES (`IDPrintParameter`, `IDPrintDataSource`, `PrintParameterName`, `PrintParameterType`, `Value`)
    ON DUPLICATE KEY UPDATE
        `IDPrintDataSource` = VALUES(`IDPrintDataSource`),
        `PrintParameterName` = VALUES(`PrintParameterName`),
        `PrintParameterType` = VALUES(`PrintParameterType`),
        `Value` = VALUES(`Value`);
END //

CREATE PROCEDURE usp_DeletePrintParameter(IN `IDPrintParameter` CHAR(36))
BEGIN
    DELETE FROM `PrintParameter` WHERE `PrintParameter`.`IDPrintParameter` = `IDPrintParameter`;
END //

CREATE PROCEDURE usp_DeletePrintParameterDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintParameter`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintParameterAll()
BEGIN
    SELECT * FROM `PrintParameter`;
END //

CREATE PROCEDURE usp_SelectPrintParameterDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintParameter`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintService(
    IN `IDPrintService` CHAR(36),
    IN `PrintServiceName` TEXT)
BEGIN
    INSERT INTO `PrintService` (`IDPrintService`, `PrintServiceName`)
    VALUES (`IDPrintService`, `PrintServiceName`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintService(
    IN `IDPrintService` CHAR(36),
    IN `PrintServiceName` TEXT)
BEGIN
    INSERT INTO `PrintService` (`IDPrintService`, `PrintServiceName`)
    VALUES (`IDPrintService`, `PrintServiceName`)
    ON DUPLICATE KEY UPDATE
        `PrintServiceName` = VALUES(`PrintServiceName`);
END //

CREATE PROCEDURE usp_DeletePrintService(IN `IDPrintService` CHAR(36))
BEGIN
    DELETE FROM `PrintService` WHERE `PrintService`.`IDPrintService` = `IDPrintService`;
END //

CREATE PROCEDURE usp_DeletePrintServiceDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintService`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintServiceAll()
BEGIN
    SELECT * FROM `PrintService`;
END //

CREATE PROCEDURE usp_SelectPrintServiceDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintService`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintTable(
    IN `IDPrintTable` CHAR(36),
    IN `IDPrintPage` CHAR(36),
    IN `PrintTableName` TEXT,
    IN `IDPrintDataSource` CHAR(36),
    IN `X` INT,
    IN `Y` INT,
    IN `RowHeight` INT)
BEGIN
    INSERT INTO `PrintTable` (`IDPrintTable`, `IDPrintPage`, `PrintTableName`, `IDPrintDataSource`, `X`, `Y`, `RowHeight`)
    VALUES (`IDPrintTable`, `IDPrintPage`, `PrintTableName`, `IDPrintDataSource`, `X`, `Y`, `RowHeight`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintTable(
    IN `IDPrintTable` CHAR(36),
    IN `IDPrintPage` CHAR(36),
    IN `PrintTableName` TEXT,
    IN `IDPrintDataSource` CHAR(36),
    IN `X` INT,
    IN `Y` INT,
    IN `RowHeight` INT)
BEGIN
    INSERT INTO `PrintTable` (`IDPrintTable`, `IDPrintPage`, `PrintTableName`, `IDPrintDataSource`, `X`, `Y`, `RowHeight`)
    VALUES (`IDPrintTable`, `IDPrintPage`, `PrintTableName`, `IDPrintDataSource`, `X`, `Y`, `RowHeight`)
    ON DUPLICATE KEY UPDATE
        `IDPrintPage` = VALUES(`IDPrintPage`),
        `PrintTableName` = VALUES(`PrintTableName`),
        `IDPrintDataSource` = VALUES(`IDPrintDataSource`),
        `X` = VALUES(`X`),
        `Y` = VALUES(`Y`),
        `RowHeight` = VALUES(`RowHeight`);
END //

CREATE PROCEDURE usp_DeletePrintTable(IN `IDPrintTable` CHAR(36))
BEGIN
    DELETE FROM `PrintTable` WHERE `PrintTable`.`IDPrintTable` = `IDPrintTable`;
END //

CREATE PROCEDURE usp_DeletePrintTableDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintTable`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintTableAll()
BEGIN
    SELECT * FROM `PrintTable`;
END //

CREATE PROCEDURE usp_SelectPrintTableDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintTable`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertPrintTableField(
    IN `IDPrintTableField` CHAR(36),
    IN `IDPrintTable` CHAR(36),
    IN `TableFieldName` TEXT,
    IN `FieldIndex` INT,
    IN `DataField` TEXT,
    IN `Width` INT)
BEGIN
    INSERT INTO `PrintTableField` (`IDPrintTableField`, `IDPrintTable`, `TableFieldName`, `FieldIndex`, `DataField`, `Width`)
    VALUES (`IDPrintTableField`, `IDPrintTable`, `TableFieldName`, `FieldIndex`, `DataField`, `Width`);
END //

CREATE PROCEDURE usp_InsertUpdatePrintTableField(
    IN `IDPrintTableField` CHAR(36),
    IN `IDPrintTable` CHAR(36),
    IN `TableFieldName` TEXT,
    IN `FieldIndex` INT,
    IN `DataField` TEXT,
    IN `Width` INT)
BEGIN
    INSERT INTO `PrintTableField` (`IDPrintTableField`, `IDPrintTable`, `TableFieldName`, `FieldIndex`, `DataField`, `Width`)
    VALUES (`IDPrintTableField`, `IDPrintTable`, `TableFieldName`, `FieldIndex`, `DataField`, `Width`)
    ON DUPLICATE KEY UPDATE
        `IDPrintTable` = VALUES(`IDPrintTable`),
        `TableFieldName` = VALUES(`TableFieldName`),
        `FieldIndex` = VALUES(`FieldIndex`),
        `DataField` = VALUES(`DataField`),
        `Width` = VALUES(`Width`);
END //

CREATE PROCEDURE usp_DeletePrintTableField(IN `IDPrintTableField` CHAR(36))
BEGIN
    DELETE FROM `PrintTableField` WHERE `PrintTableField`.`IDPrintTableField` = `IDPrintTableField`;
END //

CREATE PROCEDURE usp_DeletePrintTableFieldDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `PrintTableField`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectPrintTableFieldAll()
BEGIN
    SELECT * FROM `PrintTableField`;
END //

CREATE PROCEDURE usp_SelectPrintTableFieldDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `PrintTableField`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertQuocGia(
    IN `IDQuocGia` CHAR(36),
    IN `TenQuocGia` TEXT)
BEGIN
    INSERT INTO `QuocGia` (`IDQuocGia`, `TenQuocGia`)
    VALUES (`IDQuocGia`, `TenQuocGia`);
END //

CREATE PROCEDURE usp_InsertUpdateQuocGia(
    IN `IDQuocGia` CHAR(36),
    IN `TenQuocGia` TEXT)
BEGIN
    INSERT INTO `QuocGia` (`IDQuocGia`, `TenQuocGia`)
    VALUES (`IDQuocGia`, `TenQuocGia`)
    ON DUPLICATE KEY UPDATE
        `TenQuocGia` = VALUES(`TenQuocGia`);
END //

CREATE PROCEDURE usp_DeleteQuocGia(IN `IDQuocGia` CHAR(36))
BEGIN
    DELETE FROM `QuocGia` WHERE `QuocGia`.`IDQuocGia` = `IDQuocGia`;
END //

CREATE PROCEDURE usp_DeleteQuocGiaDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `QuocGia`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectQuocGiaAll()
BEGIN
    SELECT * FROM `QuocGia`;
END //

CREATE PROCEDURE usp_SelectQuocGiaDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `QuocGia`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertRecordSecurity(
    IN `IDRecordSecurity` CHAR(36),
    IN `RSIDRow` CHAR(36),
    IN `RSTable` TEXT,
    IN `RSIDGroupUser` CHAR(36),
    IN `RSSecurityLevel` INT)
BEGIN
    INSERT INTO `RecordSecurity` (`IDRecordSecurity`, `RSIDRow`, `RSTable`, `RSIDGroupUser`, `RSSecurityLevel`)
    VALUES (`IDRecordSecurity`, `RSIDRow`, `RSTable`, `RSIDGroupUser`, `RSSecurityLevel`);
END //

CREATE PROCEDURE usp_InsertUpdateRecordSecurity(
    IN `IDRecordSecurity` CHAR(36),
    IN `RSIDRow` CHAR(36),
    IN `RSTable` TEXT,
    IN `RSIDGroupUser` CHAR(36),
    IN `RSSecurityLevel` INT)
BEGIN
    INSERT INTO `RecordSecurity` (`IDRecordSecurity`, `RSIDRow`, `RSTable`, `RSIDGroupUser`, `RSSecurityLevel`)
    VALUES (`IDRecordSecurity`, `RSIDRow`, `RSTable`, `RSIDGroupUser`, `RSSecurityLevel`)
    ON DUPLICATE KEY UPDATE
        `RSIDRow` = VALUES(`RSIDRow`),
        `RSTable` = VALUES(`RSTable`),
        `RSIDGroupUser` = VALUES(`RSIDGroupUser`),
        `RSSecurityLevel` = VALUES(`RSSecurityLevel`);
END //

CREATE PROCEDURE usp_DeleteRecordSecurity(IN `IDRecordSecurity` CHAR(36))
BEGIN
    DELETE FROM `RecordSecurity` WHERE `RecordSecurity`.`IDRecordSecurity` = `IDRecordSecurity`;
END //

CREATE PROCEDURE usp_DeleteRecordSecurityDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `RecordSecurity`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectRecordSecurityAll()
BEGIN
    SELECT * FROM `RecordSecurity`;
END //

CREATE PROCEDURE usp_SelectRecordSecurityDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `RecordSecurity`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertSite(
    IN `IDSite` CHAR(36),
    IN `TenSite` TEXT,
    IN `WebSevice` TEXT,
    IN `IsHead` INT)
BEGIN
    INSERT INTO `Site` (`IDSite`, `TenSite`, `WebSevice`, `IsHead`)
    VALUES (`IDSite`, `TenSite`, `WebSevice`, `IsHead`);
END //

CREATE PROCEDURE usp_InsertUpdateSite(
    IN `IDSite` CHAR(36),
    IN `TenSite` TEXT,
    IN `WebSevice` TEXT,
    IN `IsHead` INT)
BEGIN
    INSERT INTO `Site` (`IDSite`, `TenSite`, `WebSevice`, `IsHead`)
    VALUES (`IDSite`, `TenSite`, `WebSevice`, `IsHead`)
    ON DUPLICATE KEY UPDATE
        `TenSite` = VALUES(`TenSite`),
        `WebSevice` = VALUES(`WebSevice`),
        `IsHead` = VALUES(`IsHead`);
END //

CREATE PROCEDURE usp_DeleteSite(IN `IDSite` CHAR(36))
BEGIN
    DELETE FROM `Site` WHERE `Site`.`IDSite` = `IDSite`;
END //

CREATE PROCEDURE usp_DeleteSiteDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Site`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectSiteAll()
BEGIN
    SELECT * FROM `Site`;
END //

CREATE PROCEDURE usp_SelectSiteDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Site`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertSync(
    IN `IDSync` CHAR(36),
    IN `IDSite` CHAR(36),
    IN `InTime` DATETIME(3))
BEGIN
    INSERT INTO `Sync` (`IDSync`, `IDSite`, `InTime`)
    VALUES (`IDSync`, `IDSite`, `InTime`);
END //

CREATE PROCEDURE usp_InsertUpdateSync(
    IN `IDSync` CHAR(36),
    IN `IDSite` CHAR(36),
    IN `InTime` DATETIME(3))
BEGIN
    INSERT INTO `Sync` (`IDSync`, `IDSite`, `InTime`)
    VALUES (`IDSync`, `IDSite`, `InTime`)
    ON DUPLICATE KEY UPDATE
        `IDSite` = VALUES(`IDSite`),
        `InTime` = VALUES(`InTime`);
END //

CREATE PROCEDURE usp_DeleteSync(IN `IDSync` CHAR(36))
BEGIN
    DELETE FROM `Sync` WHERE `Sync`.`IDSync` = `IDSync`;
END //

CREATE PROCEDURE usp_DeleteSyncDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Sync`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectSyncAll()
BEGIN
    SELECT * FROM `Sync`;
END //

CREATE PROCEDURE usp_SelectSyncDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Sync`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertSyncDetail(
    IN `IDSyncDetail` CHAR(36),
    IN `IDSync` CHAR(36),
    IN `IDRow` CHAR(36),
    IN `UpdateTable` TEXT,
    IN `UpdateType` INT,
    IN `InOrder` INT,
    IN `WhereCondition` TEXT)
BEGIN
    INSERT INTO `SyncDetail` (`IDSyncDetail`, `IDSync`, `IDRow`, `UpdateTable`, `UpdateType`, `InOrder`, `WhereCondition`)
    VALUES (`IDSyncDetail`, `IDSync`, `IDRow`, `UpdateTable`, `UpdateType`, `InOrder`, `WhereCondition`);
END //

CREATE PROCEDURE usp_InsertUpdateSyncDetail(
    IN `IDSyncDetail` CHAR(36),
    IN `IDSync` CHAR(36),
    IN `IDRow` CHAR(36),
    IN `UpdateTable` TEXT,
    IN `UpdateType` INT,
    IN `InOrder` INT,
    IN `WhereCondition` TEXT)
BEGIN
    INSERT INTO `SyncDetail` (`IDSyncDetail`, `IDSync`, `IDRow`, `UpdateTable`, `UpdateType`, `InOrder`, `WhereCondition`)
    VALUES (`IDSyncDetail`, `IDSync`, `IDRow`, `UpdateTable`, `UpdateType`, `InOrder`, `WhereCondition`)
    ON DUPLICATE KEY UPDATE
        `IDSync` = VALUES(`IDSync`),
        `IDRow` = VALUES(`IDRow`),
        `UpdateTable` = VALUES(`UpdateTable`),
        `UpdateType` = VALUES(`UpdateType`),
        `InOrder` = VALUES(`InOrder`),
        `WhereCondition` = VALUES(`WhereCondition`);
END //

CREATE PROCEDURE usp_DeleteSyncDetail(IN `IDSyncDetail` CHAR(36))
BEGIN
    DELETE FROM `SyncDetail` WHERE `SyncDetail`.`IDSyncDetail` = `IDSyncDetail`;
END //

CREATE PROCEDURE usp_DeleteSyncDetailDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `SyncDetail`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectSyncDetailAll()
BEGIN
    SELECT * FROM `SyncDetail`;
END //

CREATE PROCEDURE usp_SelectSyncDetailDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `SyncDetail`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertTienDichVu(
    IN `IDTienDichVu` CHAR(36),
    IN `IDLoaiPL` CHAR(36),
    IN `Ngay` DATETIME(3),
    IN `TienDV` DOUBLE)
BEGIN
    INSERT INTO `TienDichVu` (`IDTienDichVu`, `IDLoaiPL`, `Ngay`, `TienDV`)
    VALUES (`IDTienDichVu`, `IDLoaiPL`, `Ngay`, `TienDV`);
END //

CREATE PROCEDURE usp_InsertUpdateTienDichVu(
    IN `IDTienDichVu` CHAR(36),
    IN `IDLoaiPL` CHAR(36),
    IN `Ngay` DATETIME(3),
    IN `TienDV` DOUBLE)
BEGIN
    INSERT INTO `TienDichVu` (`IDTienDichVu`, `IDLoaiPL`, `Ngay`, `TienDV`)
    VALUES (`IDTienDichVu`, `IDLoaiPL`, `Ngay`, `TienDV`)
    ON DUPLICATE KEY UPDATE
        `IDLoaiPL` = VALUES(`IDLoaiPL`),
        `Ngay` = VALUES(`Ngay`),
        `TienDV` = VALUES(`TienDV`);
END //

CREATE PROCEDURE usp_DeleteTienDichVu(IN `IDTienDichVu` CHAR(36))
BEGIN
    DELETE FROM `TienDichVu` WHERE `TienDichVu`.`IDTienDichVu` = `IDTienDichVu`;
END //

CREATE PROCEDURE usp_DeleteTienDichVuDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `TienDichVu`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTienDichVuAll()
BEGIN
    SELECT * FROM `TienDichVu`;
END //

CREATE PROCEDURE usp_SelectTienDichVuDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `TienDichVu`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertTienTe(
    IN `IDTienTe` CHAR(36),
    IN `TenTienTe` TEXT)
BEGIN
    INSERT INTO `TienTe` (`IDTienTe`, `TenTienTe`)
    VALUES (`IDTienTe`, `TenTienTe`);
END //

CREATE PROCEDURE usp_InsertUpdateTienTe(
    IN `IDTienTe` CHAR(36),
    IN `TenTienTe` TEXT)
BEGIN
    INSERT INTO `TienTe` (`IDTienTe`, `TenTienTe`)
    VALUES (`IDTienTe`, `TenTienTe`)
    ON DUPLICATE KEY UPDATE
        `TenTienTe` = VALUES(`TenTienTe`);
END //

CREATE PROCEDURE usp_DeleteTienTe(IN `IDTienTe` CHAR(36))
BEGIN
    DELETE FROM `TienTe` WHERE `TienTe`.`IDTienTe` = `IDTienTe`;
END //

CREATE PROCEDURE usp_DeleteTienTeDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `TienTe`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTienTeAll()
BEGIN
    SELECT * FROM `TienTe`;
END //

CREATE PROCEDURE usp_SelectTienTeDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `TienTe`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertTinh(
    IN `IDTinh` CHAR(36),
    IN `TenTinh` TEXT,
    IN `IDQuocGia` CHAR(36))
BEGIN
    INSERT INTO `Tinh` (`IDTinh`, `TenTinh`, `IDQuocGia`)
    VALUES (`IDTinh`, `TenTinh`, `IDQuocGia`);
END //

CREATE PROCEDURE usp_InsertUpdateTinh(
    IN `IDTinh` CHAR(36),
    IN `TenTinh` TEXT,
    IN `IDQuocGia` CHAR(36))
BEGIN
    INSERT INTO `Tinh` (`IDTinh`, `TenTinh`, `IDQuocGia`)
    VALUES (`IDTinh`, `TenTinh`, `IDQuocGia`)
    ON DUPLICATE KEY UPDATE
        `TenTinh` = VALUES(`TenTinh`),
        `IDQuocGia` = VALUES(`IDQuocGia`);
END //

CREATE PROCEDURE usp_DeleteTinh(IN `IDTinh` CHAR(36))
BEGIN
    DELETE FROM `Tinh` WHERE `Tinh`.`IDTinh` = `IDTinh`;
END //

CREATE PROCEDURE usp_DeleteTinhDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `Tinh`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTinhAll()
BEGIN
    SELECT * FROM `Tinh`;
END //

CREATE PROCEDURE usp_SelectTinhDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `Tinh`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertTinhTrangCV(
    IN `IDTinhTrangCV` CHAR(36),
    IN `TenTinhTrangCV` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `TinhTrangCV` (`IDTinhTrangCV`, `TenTinhTrangCV`, `GhiChu`)
    VALUES (`IDTinhTrangCV`, `TenTinhTrangCV`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateTinhTrangCV(
    IN `IDTinhTrangCV` CHAR(36),
    IN `TenTinhTrangCV` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `TinhTrangCV` (`IDTinhTrangCV`, `TenTinhTrangCV`, `GhiChu`)
    VALUES (`IDTinhTrangCV`, `TenTinhTrangCV`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenTinhTrangCV` = VALUES(`TenTinhTrangCV`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteTinhTrangCV(IN `IDTinhTrangCV` CHAR(36))
BEGIN
    DELETE FROM `TinhTrangCV` WHERE `TinhTrangCV`.`IDTinhTrangCV` = `IDTinhTrangCV`;
END //

CREATE PROCEDURE usp_DeleteTinhTrangCVDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `TinhTrangCV`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTinhTrangCVAll()
BEGIN
    SELECT * FROM `TinhTrangCV`;
END //

CREATE PROCEDURE usp_SelectTinhTrangCVDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `TinhTrangCV`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertTinhTrangDonHang(
    IN `IDTinhTrangDonHang` CHAR(36),
    IN `TenTinhTrangDonHang` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `TinhTrangDonHang` (`IDTinhTrangDonHang`, `TenTinhTrangDonHang`, `GhiChu`)
    VALUES (`IDTinhTrangDonHang`, `TenTinhTrangDonHang`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateTinhTrangDonHang(
    IN `IDTinhTrangDonHang` CHAR(36),
    IN `TenTinhTrangDonHang` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `TinhTrangDonHang` (`IDTinhTrangDonHang`, `TenTinhTrangDonHang`, `GhiChu`)
    VALUES (`IDTinhTrangDonHang`, `TenTinhTrangDonHang`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenTinhTrangDonHang` = VALUES(`TenTinhTrangDonHang`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteTinhTrangDonHang(IN `IDTinhTrangDonHang` CHAR(36))
BEGIN
    DELETE FROM `TinhTrangDonHang` WHERE `TinhTrangDonHang`.`IDTinhTrangDonHang` = `IDTinhTrangDonHang`;
END //

CREATE PROCEDURE usp_DeleteTinhTrangDonHangDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `TinhTrangDonHang`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTinhTrangDonHangAll()
BEGIN
    SELECT * FROM `TinhTrangDonHang`;
END //

CREATE PROCEDURE usp_SelectTinhTrangDonHangDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `TinhTrangDonHang`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertTinhTrangKhieuNai(
    IN `IDTinhTrangKhieuNai` CHAR(36),
    IN `TenTinhTrangKhieuNai` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `TinhTrangKhieuNai` (`IDTinhTrangKhieuNai`, `TenTinhTrangKhieuNai`, `GhiChu`)
    VALUES (`IDTinhTrangKhieuNai`, `TenTinhTrangKhieuNai`, `GhiChu`);
END //

CREATE PROCEDURE usp_InsertUpdateTinhTrangKhieuNai(
    IN `IDTinhTrangKhieuNai` CHAR(36),
    IN `TenTinhTrangKhieuNai` TEXT,
    IN `GhiChu` TEXT)
BEGIN
    INSERT INTO `TinhTrangKhieuNai` (`IDTinhTrangKhieuNai`, `TenTinhTrangKhieuNai`, `GhiChu`)
    VALUES (`IDTinhTrangKhieuNai`, `TenTinhTrangKhieuNai`, `GhiChu`)
    ON DUPLICATE KEY UPDATE
        `TenTinhTrangKhieuNai` = VALUES(`TenTinhTrangKhieuNai`),
        `GhiChu` = VALUES(`GhiChu`);
END //

CREATE PROCEDURE usp_DeleteTinhTrangKhieuNai(IN `IDTinhTrangKhieuNai` CHAR(36))
BEGIN
    DELETE FROM `TinhTrangKhieuNai` WHERE `TinhTrangKhieuNai`.`IDTinhTrangKhieuNai` = `IDTinhTrangKhieuNai`;
END //

CREATE PROCEDURE usp_DeleteTinhTrangKhieuNaiDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `TinhTrangKhieuNai`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTinhTrangKhieuNaiAll()
BEGIN
    SELECT * FROM `TinhTrangKhieuNai`;
END //

CREATE PROCEDURE usp_SelectTinhTrangKhieuNaiDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `TinhTrangKhieuNai`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertUser(
    IN `IDUser` CHAR(36),
    IN `Username` TEXT,
    IN `Password` TEXT,
    IN `Name` TEXT,
    IN `Department` TEXT,
    IN `Position` TEXT,
    IN `Address` TEXT,
    IN `IDCity` CHAR(36),
    IN `Phone` TEXT,
    IN `BankAccount` TEXT,
    IN `Email` TEXT,
    IN `Note` TEXT,
    IN `IDGroupUser` CHAR(36),
    IN `AdminGroup` INT)
BEGIN
    INSERT INTO `User` (`IDUser`, `Username`, `Password`, `Name`, `Department`, `Position`, `Address`, `IDCity`, `Phone`, `BankAccount`, `Email`, `Note`, `IDGroupUser`, `AdminGroup`)
    VALUES (`IDUser`, `Username`, `Password`, `Name`, `Department`, `Position`, `Address`, `IDCity`, `Phone`, `BankAccount`, `Email`, `Note`, `IDGroupUser`, `AdminGroup`);
END //

CREATE PROCEDURE usp_InsertUpdateUser(
    IN `IDUser` CHAR(36),
    IN `Username` TEXT,
    IN `Password` TEXT,
    IN `Name` TEXT,
    IN `Department` TEXT,
    IN `Position` TEXT,
    IN `Address` TEXT,
    IN `IDCity` CHAR(36),
    IN `Phone` TEXT,
    IN `BankAccount` TEXT,
    IN `Email` TEXT,
    IN `Note` TEXT,
    IN `IDGroupUser` CHAR(36),
    IN `AdminGroup` INT)
BEGIN
    INSERT INTO `User` (`IDUser`, `Username`, `Password`, `Name`, `Department`, `Position`, `Address`, `IDCity`, `Phone`, `BankAccount`, `Email`, `Note`, `IDGroupUser`, `AdminGroup`)
    VALUES (`IDUser`, `Username`, `Password`, `Name`, `Department`, `Position`, `Address`, `IDCity`, `Phone`, `BankAccount`, `Email`, `Note`, `IDGroupUser`, `AdminGroup`)
    ON DUPLICATE KEY UPDATE
        `Username` = VALUES(`Username`),
        `Password` = VALUES(`Password`),
        `Name` = VALUES(`Name`),
        `Department` = VALUES(`Department`),
        `Position` = VALUES(`Position`),
        `Address` = VALUES(`Address`),
        `IDCity` = VALUES(`IDCity`),
        `Phone` = VALUES(`Phone`),
        `BankAccount` = VALUES(`BankAccount`),
        `Email` = VALUES(`Email`),
        `Note` = VALUES(`Note`),
        `IDGroupUser` = VALUES(`IDGroupUser`),
        `AdminGroup` = VALUES(`AdminGroup`);
END //

CREATE PROCEDURE usp_DeleteUser(IN `IDUser` CHAR(36))
BEGIN
    DELETE FROM `User` WHERE `User`.`IDUser` = `IDUser`;
END //

CREATE PROCEDURE usp_DeleteUserDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `User`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectUserAll()
BEGIN
    SELECT * FROM `User`;
END //

CREATE PROCEDURE usp_SelectUserDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `User`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_InsertUserPermission(
    IN `IDUserPermission` CHAR(36),
    IN `IDUser` CHAR(36),
    IN `IDPermission` CHAR(36))
BEGIN
    INSERT INTO `UserPermission` (`IDUserPermission`, `IDUser`, `IDPermission`)
    VALUES (`IDUserPermission`, `IDUser`, `IDPermission`);
END //

CREATE PROCEDURE usp_InsertUpdateUserPermission(
    IN `IDUserPermission` CHAR(36),
    IN `IDUser` CHAR(36),
    IN `IDPermission` CHAR(36))
BEGIN
    INSERT INTO `UserPermission` (`IDUserPermission`, `IDUser`, `IDPermission`)
    VALUES (`IDUserPermission`, `IDUser`, `IDPermission`)
    ON DUPLICATE KEY UPDATE
        `IDUser` = VALUES(`IDUser`),
        `IDPermission` = VALUES(`IDPermission`);
END //

CREATE PROCEDURE usp_DeleteUserPermission(IN `IDUserPermission` CHAR(36))
BEGIN
    DELETE FROM `UserPermission` WHERE `UserPermission`.`IDUserPermission` = `IDUserPermission`;
END //

CREATE PROCEDURE usp_DeleteUserPermissionDynamic(IN WhereCondition TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('DELETE FROM `UserPermission`', fn_Where(WhereCondition));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectUserPermissionAll()
BEGIN
    SELECT * FROM `UserPermission`;
END //

CREATE PROCEDURE usp_SelectUserPermissionDynamic(IN WhereCondition TEXT, IN OrderByExpression TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT('SELECT * FROM `UserPermission`', fn_Where(WhereCondition), fn_OrderBy(OrderByExpression));
    EXECUTE IMMEDIATE statement;
END //

CREATE PROCEDURE usp_SelectTinhByQuocGia(IN `IDQuocGia` CHAR(36))
BEGIN
    SELECT * FROM `Tinh` WHERE `Tinh`.`IDQuocGia` = `IDQuocGia` ORDER BY `TenTinh`;
END //

DELIMITER ;
