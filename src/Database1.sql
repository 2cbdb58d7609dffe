-- Schema of the collector's database (SQL Server): the tables the forms read and write, their
-- seed rows, and the stored procedures the forms call.

CREATE TABLE devicedata (
    id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    device_type NVARCHAR(50) NULL,
    device_name NVARCHAR(100) NULL,
    ip_address NVARCHAR(255) NULL,
    port_no NVARCHAR(10) NULL,
    usrnm NVARCHAR(100) NULL,
    pswd NVARCHAR(100) NULL,
    devicestatus NVARCHAR(10) NULL,
    created_at DATETIME NULL,
    updated_at DATETIME NULL,
    mqtt_topic NVARCHAR(255) NULL
);
GO

CREATE TABLE active_devicedatalog (
    id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    addrs NVARCHAR(255) NULL,
    srvname NVARCHAR(255) NULL,
    Dtm NVARCHAR(100) NULL,
    macaddress NVARCHAR(100) NULL,
    meter1hour NVARCHAR(100) NULL,
    meter1state NVARCHAR(100) NULL,
    meter2hours NVARCHAR(100) NULL,
    meter2state NVARCHAR(100) NULL,
    din1value NVARCHAR(100) NULL,
    din2value NVARCHAR(100) NULL,
    din3value NVARCHAR(100) NULL,
    din4value NVARCHAR(100) NULL,
    ain1value NVARCHAR(100) NULL,
    ain2value NVARCHAR(100) NULL,
    ain3value NVARCHAR(100) NULL,
    ain4value NVARCHAR(100) NULL,
    relaystate NVARCHAR(100) NULL,
    inputvoltage NVARCHAR(100) NULL,
    temp NVARCHAR(100) NULL,
    MAXG NVARCHAR(100) NULL,
    created_at DATETIME NULL
);
GO

CREATE TABLE data_collect_active_passive (
    id INT NOT NULL PRIMARY KEY,
    device_displaytype NVARCHAR(50) NULL,
    updated_at DATETIME NULL
);
GO

CREATE TABLE dtm_setting (
    id INT NOT NULL PRIMARY KEY,
    dtm_type NVARCHAR(100) NULL,
    updated_at DATETIME NULL
);
GO

CREATE TABLE frequency_time (
    id INT NOT NULL PRIMARY KEY,
    freqn_time INT NULL,
    updated_at DATETIME NULL
);
GO

CREATE TABLE set_csvautologsave (
    id INT NOT NULL PRIMARY KEY,
    is_autosave NVARCHAR(10) NULL,
    updated_at DATETIME NULL
);
GO

INSERT INTO data_collect_active_passive (id, device_displaytype, updated_at) VALUES (1, 'Manually', CURRENT_TIMESTAMP);
INSERT INTO dtm_setting (id, dtm_type, updated_at) VALUES (1, 'MM/dd/yyyy hh:mm:ss tt (Ex: 05/29/2015 05:50 AM)', CURRENT_TIMESTAMP);
INSERT INTO frequency_time (id, freqn_time, updated_at) VALUES (1, 1, CURRENT_TIMESTAMP);
INSERT INTO set_csvautologsave (id, is_autosave, updated_at) VALUES (1, 'No', CURRENT_TIMESTAMP);
GO

CREATE PROCEDURE sp_device_add
    @device_type NVARCHAR(50),
    @device_name NVARCHAR(100),
    @ip_address NVARCHAR(255),
    @port_no NVARCHAR(10),
    @usrnm NVARCHAR(100),
    @pswd NVARCHAR(100),
    @devicestatus NVARCHAR(10),
    @created_at DATETIME,
    @mqtt_topic NVARCHAR(255)
AS
    INSERT INTO devicedata (device_type, device_name, ip_address, port_no, usrnm, pswd, devicestatus, created_at, mqtt_topic)
    VALUES (@device_type, @device_name, @ip_address, @port_no, @usrnm, @pswd, @devicestatus, @created_at, @mqtt_topic);
GO

CREATE PROCEDURE sp_device_update
    @id INT,
    @device_type NVARCHAR(50),
    @device_name NVARCHAR(100),
    @ip_address NVARCHAR(255),
    @port_no NVARCHAR(10),
    @usrnm NVARCHAR(100),
    @pswd NVARCHAR(100),
    @devicestatus NVARCHAR(10),
    @updated_at DATETIME,
    @mqtt_topic NVARCHAR(255)
AS
    UPDATE devicedata SET device_type = @device_type, device_name = @device_name, ip_address = @ip_address,
        port_no = @port_no, usrnm = @usrnm, pswd = @pswd, devicestatus = @devicestatus,
        updated_at = @updated_at, mqtt_topic = @mqtt_topic
    WHERE id = @id;
GO

CREATE PROCEDURE sp_device_remove
    @id INT
AS
    DELETE FROM devicedata WHERE id = @id;
GO

CREATE PROCEDURE sp_insertactivedevicedatalog
    @addrs NVARCHAR(255),
    @srvname NVARCHAR(255),
    @Dtm NVARCHAR(100),
    @macaddress NVARCHAR(100),
    @meter1hour NVARCHAR(100),
    @meter1state NVARCHAR(100),
    @meter2hours NVARCHAR(100),
    @meter2state NVARCHAR(100),
    @din1value NVARCHAR(100),
    @din2value NVARCHAR(100),
    @din3value NVARCHAR(100),
    @din4value NVARCHAR(100),
    @ain1value NVARCHAR(100),
    @ain2value NVARCHAR(100),
    @ain3value NVARCHAR(100),
    @ain4value NVARCHAR(100),
    @relaystate NVARCHAR(100),
    @inputvoltage NVARCHAR(100),
    @temp NVARCHAR(100),
    @MAXG NVARCHAR(100),
    @created_at DATETIME
AS
    INSERT INTO active_devicedatalog (addrs, srvname, Dtm, macaddress, meter1hour, meter1state, meter2hours, meter2state,
        din1value, din2value, din3value, din4value, ain1value, ain2value, ain3value, ain4value,
        relaystate, inputvoltage, temp, MAXG, created_at)
    VALUES (@addrs, @srvname, @Dtm, @macaddress, @meter1hour, @meter1state, @meter2hours, @meter2state,
        @din1value, @din2value, @din3value, @din4value, @ain1value, @ain2value, @ain3value, @ain4value,
        @relaystate, @inputvoltage, @temp, @MAXG, @created_at);
GO

CREATE PROCEDURE sp_DataDisplayActiveOrPassive
    @id INT,
    @device_displaytype NVARCHAR(50),
    @updated_at DATETIME
AS
    UPDATE data_collect_active_passive SET device_displaytype = @device_displaytype, updated_at = @updated_at WHERE id = @id;
GO

CREATE PROCEDURE sp_setCSVisautoSave
    @id INT,
    @is_autosave NVARCHAR(10),
    @updated_at DATETIME
AS
    UPDATE set_csvautologsave SET is_autosave = @is_autosave, updated_at = @updated_at WHERE id = @id;
GO

CREATE PROCEDURE sp_dtm_update
    @id INT,
    @dtm_type NVARCHAR(100),
    @updated_at DATETIME
AS
    UPDATE dtm_setting SET dtm_type = @dtm_type, updated_at = @updated_at WHERE id = @id;
GO

CREATE PROCEDURE sp_updateFreqnInterv
    @id INT,
    @freqn_time INT,
    @updated_at DATETIME
AS
    UPDATE frequency_time SET freqn_time = @freqn_time, updated_at = @updated_at WHERE id = @id;
GO
