-- Database of the "ele" module: the tables that its stored procedures read and write.
-- Loaded by ./run.sh (mariadb client, utf8mb4); every load starts from an empty database.
DROP DATABASE IF EXISTS `quarimex$2013`;
CREATE DATABASE `quarimex$2013` DEFAULT CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'ele'@'127.0.0.1' IDENTIFIED BY 'ele';
CREATE USER IF NOT EXISTS 'ele'@'localhost' IDENTIFIED BY 'ele';
GRANT ALL ON `quarimex$2013`.* TO 'ele'@'127.0.0.1';
GRANT ALL ON `quarimex$2013`.* TO 'ele'@'localhost';
USE `quarimex$2013`;

-- System and modules -----------------------------------------------------------------------
CREATE TABLE sistema (nombre VARCHAR(100) NOT NULL);
CREATE TABLE modulo (
    nmod    INT PRIMARY KEY,
    clave   VARCHAR(10)  NOT NULL UNIQUE,   -- module code, e$$ for this module
    nombre  VARCHAR(60)  NOT NULL,
    carpeta VARCHAR(60)  NOT NULL,          -- folder of the module beside this one
    pagina  VARCHAR(20)  NOT NULL,          -- key of its tree page quarimex_<pagina>_tree.aspx
    menu    VARCHAR(60)  NOT NULL DEFAULT ''-- caption of the module menu on its tree page
);
CREATE TABLE usuario_modulo (nusr INT NOT NULL, nmod INT NOT NULL, PRIMARY KEY (nusr, nmod));
CREATE TABLE sesion (
    nsesion INT AUTO_INCREMENT PRIMARY KEY,
    nusr    INT NOT NULL,
    inicio  DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    fin     DATETIME NULL                   -- NULL while the session is open
);
-- Body attributes of the module pages: scr001 tree, scr002 start page, scr003 panel
CREATE TABLE cuerpo (clave VARCHAR(10) NOT NULL, pantalla VARCHAR(10) NOT NULL, atributos VARCHAR(400) NOT NULL,
                     PRIMARY KEY (clave, pantalla));
-- Display settings of the tree page, in the order that it reads them
CREATE TABLE disgraf (
    clave VARCHAR(10) PRIMARY KEY,
    PREC VARCHAR(100) NOT NULL DEFAULT '', SREC VARCHAR(100) NOT NULL DEFAULT '', DREC VARCHAR(100) NOT NULL DEFAULT '',
    MBAK VARCHAR(100) NOT NULL DEFAULT '', MBGC VARCHAR(20) NOT NULL DEFAULT '',  MBOX VARCHAR(20) NOT NULL DEFAULT '',
    FBAK VARCHAR(100) NOT NULL DEFAULT '', FBGC VARCHAR(20) NOT NULL DEFAULT '',  ABAK VARCHAR(100) NOT NULL DEFAULT '',
    ABGC VARCHAR(20) NOT NULL DEFAULT '',  ALET VARCHAR(40) NOT NULL DEFAULT '',  MHEI VARCHAR(10) NOT NULL DEFAULT '',
    MWID VARCHAR(10) NOT NULL DEFAULT '',  MEAT VARCHAR(1) NOT NULL DEFAULT '',   AHEI VARCHAR(10) NOT NULL DEFAULT '',
    AWID VARCHAR(10) NOT NULL DEFAULT '',  AEAT VARCHAR(1) NOT NULL DEFAULT '',   AVIS VARCHAR(1) NOT NULL DEFAULT ''
);
-- Tree menu: level-1 options group level-2 options, which open a transaction
CREATE TABLE opcion (
    id    INT PRIMARY KEY,
    nivel INT NOT NULL,
    padre INT NULL,
    orden INT NOT NULL,
    texto VARCHAR(60) NOT NULL,
    nmod  INT NOT NULL DEFAULT 0,
    ntra  INT NOT NULL DEFAULT 0,
    modo  INT NOT NULL DEFAULT 1            -- 0 full screen, 1 in the frame of the tree page
);
CREATE TABLE usuario_opcion (nusr INT NOT NULL, id INT NOT NULL, PRIMARY KEY (nusr, id));

-- Catalog forms, driven by metadata per transaction ---------------------------------------
CREATE TABLE transaccion (ntra INT PRIMARY KEY, nombre VARCHAR(60) NOT NULL, atributos VARCHAR(400) NOT NULL DEFAULT '');
CREATE TABLE grupo (
    ntra      INT NOT NULL,
    ngpo      INT NOT NULL,
    modelo    INT NOT NULL,                 -- layout 1-6
    brs       INT NOT NULL DEFAULT 0,       -- line breaks before the group
    atributos VARCHAR(200) NOT NULL DEFAULT '',
    PRIMARY KEY (ntra, ngpo)
);
CREATE TABLE control (
    ntra INT NOT NULL, ngpo INT NOT NULL, orden INT NOT NULL,
    etiqueta VARCHAR(60)  NOT NULL,
    NOMB VARCHAR(30)  NOT NULL,             -- control ID, unique within the transaction
    TAMA INT NOT NULL DEFAULT 0,            -- maximum length
    NCAT INT NOT NULL DEFAULT 0,            -- > 0 catalog, < 0 date; rows of a text area
    LONGI INT NOT NULL DEFAULT 0,           -- width in pixels
    TRAT VARCHAR(100) NOT NULL DEFAULT '', TDAT VARCHAR(100) NOT NULL DEFAULT '',
    HTML INT NOT NULL,                      -- control type 1-12
    HBOL VARCHAR(1) NOT NULL DEFAULT '0',
    HBAK VARCHAR(100) NOT NULL DEFAULT '', HBGC VARCHAR(20) NOT NULL DEFAULT '', HCLR VARCHAR(20) NOT NULL DEFAULT '',
    HLET VARCHAR(40) NOT NULL DEFAULT '',  HTAM VARCHAR(20) NOT NULL DEFAULT '', HBST VARCHAR(20) NOT NULL DEFAULT '',
    HVAL VARCHAR(200) NOT NULL DEFAULT '', HTOL VARCHAR(100) NOT NULL DEFAULT '', HLIS VARCHAR(400) NOT NULL DEFAULT '',
    GRAF INT NOT NULL DEFAULT 0,            -- with NCAT > 0: 1 graphic catalog, 2 image upload
    TATR VARCHAR(1) NOT NULL DEFAULT 'S',   -- S: a quoted value
    lista INT NULL,                         -- column of the record list, NULL when not listed
    PRIMARY KEY (ntra, ngpo, orden),
    UNIQUE (ntra, NOMB)
);
-- The fields that hold a value: every control type but label (6), image (7) and video (12), in
-- the order of the form, which is the order of the value list that Agregar and Modificar build
CREATE VIEW control_dato AS SELECT * FROM control WHERE HTML NOT IN (6, 7, 12);
-- Records of every transaction: one row per record, one value per control
CREATE TABLE registro (id INT AUTO_INCREMENT PRIMARY KEY, ntra INT NOT NULL, nusr INT NULL, INDEX (ntra));
CREATE TABLE registro_valor (
    id    INT NOT NULL,
    NOMB  VARCHAR(30) NOT NULL,
    valor TEXT NULL,
    PRIMARY KEY (id, NOMB),
    FOREIGN KEY (id) REFERENCES registro (id) ON DELETE CASCADE
);

-- Catalogs that the picker lists, and the levels of a catalog ------------------------------
CREATE TABLE catalogo (ncat INT PRIMARY KEY, nombre VARCHAR(60) NOT NULL);
CREATE TABLE catalogo_elemento (
    ncat  INT NOT NULL,
    clave VARCHAR(20) NOT NULL,
    texto VARCHAR(100) NOT NULL,
    niv1  VARCHAR(20) NULL,                 -- values of the catalog levels, NULL for items without levels
    niv2  VARCHAR(20) NULL,
    PRIMARY KEY (ncat, clave)
);
CREATE TABLE nivelcat (ncat INT NOT NULL, nivel INT NOT NULL, campo VARCHAR(30) NOT NULL, PRIMARY KEY (ncat, nivel));
