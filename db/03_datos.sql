-- Seed data of the "ele" module: system, modules, two users, display settings, catalogs, and the
-- metadata and records of two catalog transactions.
USE `quarimex$2013`;

INSERT INTO sistema VALUES ('Quarimex - Sistema Integral de Administracion');
INSERT INTO modulo VALUES
    (1, 'a$$', 'Administracion', 'a$$', 'adm', 'Modulos'),
    (6, 'e$$', 'Elementos',      'ele', 'ele', 'Modulos');
INSERT INTO usuario_modulo VALUES (1, 1), (1, 6), (2, 6);
INSERT INTO sesion (nusr) VALUES (1), (2);

INSERT INTO cuerpo VALUES
    ('e$$', 'scr001', 'style="margin:0;font-family:Arial;background-color:#F4F6F8"'),
    ('e$$', 'scr002', 'style="font-family:Arial;background-color:#FFFFFF"'),
    ('e$$', 'scr003', 'style="font-family:Arial;background-color:#FFFFFF"');
INSERT INTO disgraf (clave, PREC, SREC, DREC, MBGC, FBGC, ABGC, ALET, MHEI, MWID, MEAT, AHEI, AWID, AEAT, AVIS)
VALUES ('e$$', 'Elementos', 'Catalogos', 'Quarimex', '#E8EEF4', '#F4F6F8', '#FFFFFF', 'Arial',
        '560', '240', '1', '560', '900', '1', '1');

-- Tree: user 1 sees both transactions and the queries group, user 2 only the products
INSERT INTO opcion VALUES
    (10, 1, NULL, 1, 'Catalogos',   0, 0, 1),
    (11, 2, 10,   1, 'Productos',   6, 1, 1),
    (12, 2, 10,   2, 'Proveedores', 6, 2, 0),
    (20, 1, NULL, 2, 'Consultas',   0, 0, 1),
    (21, 2, 20,   1, 'Productos por linea', 6, 1, 1);
INSERT INTO usuario_opcion VALUES (1, 10), (1, 11), (1, 12), (1, 20), (1, 21), (2, 10), (2, 11);

-- Catalogs: 1 graphic (more than one page of 10), 2 with two levels (SG_ncat = 2)
INSERT INTO catalogo VALUES (1, 'Figuras'), (2, 'Categorias');
INSERT INTO catalogo_elemento (ncat, clave, texto)
SELECT 1, CONCAT('F', LPAD(seq, 2, '0')), CONCAT('Figura ', seq) FROM seq_1_to_14;
INSERT INTO catalogo_elemento VALUES
    (2, 'C01', 'Tornillos',   'FER', 'FIJ'),
    (2, 'C02', 'Tuercas',     'FER', 'FIJ'),
    (2, 'C03', 'Martillos',   'FER', 'HER'),
    (2, 'C04', 'Pinturas',    'ACA', 'REC'),
    (2, 'C05', 'Barnices',    'ACA', 'REC');
INSERT INTO nivelcat VALUES (2, 1, 'txtlinea'), (2, 2, 'txtfamilia');

-- Transaction 1, Productos: six groups, one per layout model, and the twelve control types
INSERT INTO transaccion VALUES
    (1, 'Productos',   'style="font-family:Arial;font-size:small;background-color:#FFFFFF"'),
    (2, 'Proveedores', 'style="font-family:Arial;font-size:small;background-color:#FFFFF4"');
INSERT INTO grupo VALUES
    (1, 1, 1, 0, ' cellpadding="2"'),
    (1, 2, 2, 1, ' cellpadding="2"'),
    (1, 3, 3, 1, ' cellpadding="2"'),
    (1, 4, 4, 1, ' cellpadding="2"'),
    (1, 5, 5, 1, ' cellpadding="2"'),
    (1, 6, 6, 1, ''),
    (2, 1, 3, 0, ' cellpadding="2"');
INSERT INTO control (ntra, ngpo, orden, etiqueta, NOMB, TAMA, NCAT, LONGI, HTML, HBOL, HBGC, HCLR, HLET, HTAM, HBST,
                     HVAL, HTOL, HLIS, GRAF, TATR, lista) VALUES
    (1, 1, 1, 'Clave',        'txtclave',   10,  0, 80,  1, '1', '',        '',     '',      'Small',  'Solid',  '',          'Clave del producto', '', 0, 'S', 1),
    (1, 1, 2, 'Nombre',       'txtnombre',  60,  0, 240, 1, '0', '',        '',     '',      'Small',  '',       '',          '', '', 0, 'S', 2),
    (1, 2, 1, 'Alta',         'txtfecha',   10, -1, 90,  1, '0', '',        '',     '',      '',       '',       '',          'Doble clic: calendario', '', 0, 'S', 3),
    (1, 2, 2, 'Linea',        'txtlinea',   10,  0, 60,  1, '0', '',        '',     '',      '',       '',       'FER',       '', '', 0, 'S', NULL),
    (1, 2, 3, 'Familia',      'txtfamilia', 10,  0, 60,  1, '0', '',        '',     '',      '',       '',       'FIJ',       '', '', 0, 'S', NULL),
    (1, 2, 4, 'Categoria',    'txtcateg',   10,  2, 60,  1, '0', '',        '',     '',      '',       '',       '',          'Doble clic: catalogo', '', 0, 'S', 4),
    (1, 3, 1, 'Figura',       'txtfigura',  10,  1, 60,  1, '0', '',        '',     '',      '',       '',       '',          'Doble clic: figuras', '', 1, 'S', NULL),
    (1, 3, 2, 'Imagen',       'txtimagen',  60,  1, 160, 1, '0', '',        '',     '',      '',       '',       '',          'Doble clic: cargar imagen', '', 2, 'S', NULL),
    (1, 3, 3, 'Contrasena',   'txtclavepw', 20,  0, 100, 2, '0', '',        '',     '',      '',       '',       '',          '', '', 0, 'S', NULL),
    (1, 3, 4, 'Costo',        'txtcosto',   12,  0, 80,  3, '0', 'LightGray', '',   '',      '',       '',       '0.00',      '', '', 0, 'N', NULL),
    (1, 4, 1, 'Control',      'hidcontrol', 10,  0, 0,   4, '0', '',        '',     '',      '',       '',       'P',         '', '', 0, 'S', NULL),
    (1, 4, 2, 'Descripcion',  'txadesc',    200, 3, 300, 5, '0', '',        '',     '',      '',       'Inset',  '',          '', '', 0, 'S', NULL),
    (1, 4, 3, 'Nota',         'lblnota',    0,   0, 200, 6, '1', '',        'Navy', 'Arial', 'XSmall', '',       'Los campos con doble clic abren su ayuda', '', '', 0, 'S', NULL),
    (1, 5, 1, 'Logotipo',     'imglogo',    0,   0, 0,   7, '0', '',        '',     '',      '',       'Dotted', '../$gf/img_bas.gif', 'Logotipo', '', 0, 'S', NULL),
    (1, 5, 2, 'Activo',       'chkactivo',  0,   0, 0,   8, '0', '',        '',     '',      '',       '',       'Activo',    '', '', 0, 'N', 5),
    (1, 5, 3, 'Nacional',     'radnac',     0,   0, 100, 9, '0', '',        '',     '',      '',       '',       'Nacional',  '', '', 0, 'N', NULL),
    (1, 5, 4, 'Importado',    'radimp',     0,   0, 100, 9, '0', '',        '',     '',      '',       '',       'Importado', '', '', 0, 'N', NULL),
    (1, 6, 1, 'Unidad',       'ddlunidad',  0,   0, 120, 10, '0', '',       '',     '',      '',       '',       'PZA',       '', 'PZA:Pieza,KG:Kilogramo,LT:Litro', 0, 'S', 6),
    (1, 6, 2, 'Color',        'lstcolor',   0,   0, 120, 11, '0', '',       '',     '',      '',       '',       'R',         '', 'R:Rojo,V:Verde,A:Azul', 0, 'S', NULL),
    (1, 6, 3, 'Video',        'vidprod',    0,   0, 0,   12, '0', '',       '',     '',      '',       '',       '../$gf/img_bas.gif', 'Video', '', 0, 'S', NULL),
    (2, 1, 1, 'Clave',        'txtclave',   10,  0, 80,  1, '1', '',        '',     '',      'Medium', '',       '',          '', '', 0, 'S', 1),
    (2, 1, 2, 'Razon social', 'txtrazon',   80,  0, 300, 1, '0', '',        '',     '',      '',       '',       '',          '', '', 0, 'S', 2);

-- Records: 12 products (two list pages of 10) and 2 suppliers
INSERT INTO registro (id, ntra, nusr) SELECT seq, 1, 1 FROM seq_1_to_12;
INSERT INTO registro (id, ntra, nusr) VALUES (13, 2, 1), (14, 2, 1);
INSERT INTO registro_valor (id, NOMB, valor)
SELECT r.id, c.NOMB,
       CASE c.NOMB WHEN 'txtclave' THEN CONCAT('P', LPAD(r.id, 3, '0'))
                   WHEN 'txtnombre' THEN CONCAT('Producto ', r.id)
                   WHEN 'txtfecha' THEN CONCAT(LPAD(r.id, 2, '0'), '/01/2013')
                   WHEN 'txtcateg' THEN 'C01'
                   WHEN 'chkactivo' THEN 'True'
                   WHEN 'radnac' THEN 'True'
                   WHEN 'radimp' THEN 'False'
                   ELSE c.HVAL END
  FROM registro r JOIN control_dato c ON c.ntra = 1 WHERE r.ntra = 1;
INSERT INTO registro_valor VALUES
    (13, 'txtclave', 'PR1'), (13, 'txtrazon', 'Ferreteria del Centro, S.A.'),
    (14, 'txtclave', 'PR2'), (14, 'txtrazon', 'Pinturas del Norte');
