-- The stored procedures that the pages of the "ele" module call, with the arguments that the pages
-- pass, in that order. p_clave is the procedure key that the callers pass last; nothing checks it.
USE `quarimex$2013`;
DELIMITER //

-- System ---------------------------------------------------------------------------------------
CREATE PROCEDURE `dt_a$$_$sis`()
BEGIN
    SELECT nombre FROM sistema;
END//

CREATE PROCEDURE `dt_a$$_$recon`(IN p_nmod INT)
BEGIN
    SELECT nombre FROM modulo WHERE nmod = p_nmod;
END//

-- Ends the user's open session
CREATE PROCEDURE `dt_a$$_$dses`(IN p_nusr INT)
BEGIN
    UPDATE sesion SET fin = NOW() WHERE nusr = p_nusr AND fin IS NULL;
END//

CREATE PROCEDURE `dt_a$_a$m$scr001`(IN p_mod VARCHAR(10), IN p_clave VARCHAR(100))
BEGIN
    SELECT atributos FROM cuerpo WHERE clave = p_mod AND pantalla = 'scr001';
END//

CREATE PROCEDURE `dt_a$_a$f$scr002`(IN p_mod VARCHAR(10), IN p_clave VARCHAR(100))
BEGIN
    SELECT atributos FROM cuerpo WHERE clave = p_mod AND pantalla = 'scr002';
END//

CREATE PROCEDURE `dt_a$_a$f$scr003`(IN p_mod VARCHAR(10), IN p_clave VARCHAR(100))
BEGIN
    SELECT atributos FROM cuerpo WHERE clave = p_mod AND pantalla = 'scr003';
END//

CREATE PROCEDURE `dt_a$_z$zzrec_disgraf`(IN p_mod VARCHAR(10), IN p_clave VARCHAR(100))
BEGIN
    SELECT PREC, SREC, DREC, MBAK, MBGC, MBOX, FBAK, FBGC, ABAK, ABGC, ALET, MHEI, MWID, MEAT, AHEI, AWID, AEAT, AVIS
      FROM disgraf WHERE clave = p_mod;
END//

CREATE PROCEDURE `dt_a$_z$zzsrec_base`(IN p_mod VARCHAR(10))
BEGIN
    SELECT menu FROM modulo WHERE clave = p_mod;
END//

-- The other modules that the user may open: number, name, folder, page key
CREATE PROCEDURE `dt_a$_z$zzsrec_no`(IN p_mod VARCHAR(10), IN p_nusr INT)
BEGIN
    SELECT m.nmod, m.nombre, m.carpeta, m.pagina
      FROM modulo m JOIN usuario_modulo u ON u.nmod = m.nmod AND u.nusr = p_nusr
     WHERE m.clave <> p_mod
     ORDER BY m.nmod;
END//

-- The user's tree, each level-1 option before its level-2 options
CREATE PROCEDURE `dt_a$_z$zzseltree_ele`(IN p_nusr INT)
BEGIN
    SELECT o.id, o.nivel, o.texto, o.nmod, o.ntra, o.modo
      FROM opcion o
      JOIN usuario_opcion u ON u.id = o.id AND u.nusr = p_nusr
      LEFT JOIN opcion r ON r.id = COALESCE(o.padre, o.id)
     ORDER BY r.orden, r.id, o.nivel, o.orden;
END//

-- Catalog levels of a catalog (SG_ncat) ----------------------------------------------------------
CREATE PROCEDURE `dt_e$_e$nivelcat_cont`(IN p_ncat VARCHAR(20), IN p_clave VARCHAR(100))
BEGIN
    SELECT COUNT(*) FROM nivelcat WHERE ncat = p_ncat;
END//

CREATE PROCEDURE `dt_e$_e$nivelcatnam`(IN p_ncat VARCHAR(20), IN p_clave VARCHAR(100))
BEGIN
    SELECT nivel, CONCAT(' ARR_CATNAM[', nivel, '] = ''', campo, ''';')
      FROM nivelcat WHERE ncat = p_ncat ORDER BY nivel;
END//

CREATE PROCEDURE `dt_e$_e$nivelcatval`(IN p_ncat VARCHAR(20), IN p_clave VARCHAR(100))
BEGIN
    SELECT nivel, CONCAT(' ARR_CATVAL[', nivel, '] = document.form1.', campo, '.value;')
      FROM nivelcat WHERE ncat = p_ncat ORDER BY nivel;
END//

-- Catalog forms ---------------------------------------------------------------------------------
CREATE PROCEDURE `dt_e$_e$zscreen001`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT ngpo, modelo, brs, atributos FROM grupo WHERE ntra = p_ntra ORDER BY ngpo;
END//

CREATE PROCEDURE `dt_e$_e$zscreen002`(IN p_ntra INT, IN p_ngpo INT)
BEGIN
    SELECT etiqueta, NOMB, TAMA, NCAT, LONGI, TRAT, TDAT, HTML, HBOL, HBAK, HBGC, HCLR, HLET, HTAM, HBST,
           HVAL, HTOL, HLIS, GRAF
      FROM control WHERE ntra = p_ntra AND ngpo = p_ngpo ORDER BY orden;
END//

CREATE PROCEDURE `dt_e$_e$body001`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT atributos FROM transaccion WHERE ntra = p_ntra;
END//

-- The fields that hold a value, in the order of the list that Agregar and Modificar build
CREATE PROCEDURE `dt_e$_e$zscreen015`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT orden, NOMB, HTML, TATR FROM control_dato WHERE ntra = p_ntra ORDER BY ngpo, orden;
END//

CREATE PROCEDURE `dt_e$_e$zscreen016`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    CALL `dt_e$_e$zscreen015`(p_ntra, p_clave);
END//

-- fn_inicio of a new record: each field gets its default value, check boxes and radio buttons
-- start unchecked
CREATE PROCEDURE `dt_e$_e$dat001`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT orden,
           CONCAT(' document.getElementById(''', NOMB, ''').', IF(HTML IN (8, 9), 'checked', 'value'), ' = '),
           CONCAT(IF(HTML IN (8, 9), 'false', JSON_QUOTE(HVAL)), ';')
      FROM control_dato WHERE ntra = p_ntra ORDER BY ngpo, orden;
END//

-- fn_inicio of a stored record: each field gets the record's value ("<" as \u003c, so that no value
-- ends the script)
CREATE PROCEDURE `dt_e$_e$dat002`(IN p_id INT, IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT c.orden,
           CONCAT(' document.getElementById(''', c.NOMB, ''').', IF(c.HTML IN (8, 9), 'checked', 'value'), ' = '),
           CONCAT(IF(c.HTML IN (8, 9), IF(v.valor = 'True', 'true', 'false'), REPLACE(JSON_QUOTE(COALESCE(v.valor, '')), '<', '\\u003c')), ';')
      FROM registro r
      JOIN control_dato c ON c.ntra = r.ntra
      LEFT JOIN registro_valor v ON v.id = r.id AND v.NOMB = c.NOMB
     WHERE r.id = p_id AND r.ntra = p_ntra
     ORDER BY c.ngpo, c.orden;
END//

-- Record list -------------------------------------------------------------------------------------
CREATE PROCEDURE `dt_e$_e$zscreen012`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT COUNT(*) FROM registro WHERE ntra = p_ntra;
END//

CREATE PROCEDURE `dt_e$_e$zscreen010`(IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT NOMB, etiqueta, lista FROM control WHERE ntra = p_ntra AND lista IS NOT NULL ORDER BY lista;
END//

-- One page of records: c0 the id, c1 the row number linked to the record page, then one column per
-- listed field. The cells are HTML, so the stored values come out escaped. The column list comes
-- from the metadata; every value goes in as a parameter.
CREATE PROCEDURE `dt_e$_e$zscreen011`(IN p_ntra INT, IN p_pag INT, IN p_rxp INT, IN p_clave VARCHAR(100))
BEGIN
    DECLARE v_columnas TEXT;
    SELECT GROUP_CONCAT(CONCAT(', MAX(IF(v.NOMB = ', QUOTE(NOMB), ', v.valor, NULL))') ORDER BY lista SEPARATOR '')
      INTO v_columnas FROM control WHERE ntra = p_ntra AND lista IS NOT NULL;
    SET @ele_sql = CONCAT('SELECT r.id, CONCAT(''<a href="quarimex_ele_xmod.aspx?t_id='', r.id, ''">'', ',
                          'ROW_NUMBER() OVER (ORDER BY r.id), ''</a>'')', COALESCE(v_columnas, ''),
                          ' FROM registro r LEFT JOIN (SELECT id, NOMB, REPLACE(REPLACE(REPLACE(valor, ''&'', ''&amp;''),',
                          ' ''<'', ''&lt;''), ''>'', ''&gt;'') AS valor FROM registro_valor) v ON v.id = r.id WHERE r.ntra = ?',
                          ' GROUP BY r.id ORDER BY r.id LIMIT ? OFFSET ?');
    SET @ele_ntra = p_ntra, @ele_rxp = p_rxp, @ele_desde = (p_pag - 1) * p_rxp;
    PREPARE st FROM @ele_sql;
    EXECUTE st USING @ele_ntra, @ele_rxp, @ele_desde;
    DEALLOCATE PREPARE st;
END//

-- Insert, update and delete ------------------------------------------------------------------------
-- Stores the values of p_xreg, one per field of zscreen015 in its order: values separated by ",",
-- a comma inside a value written as "¶", a quoted value wrapped in "¯".
CREATE PROCEDURE `ele_guarda_valores`(IN p_id INT, IN p_ntra INT, IN p_xreg TEXT)
BEGIN
    DELETE FROM registro_valor WHERE id = p_id;
    INSERT INTO registro_valor (id, NOMB, valor)
    SELECT p_id, c.NOMB,
           REPLACE(TRIM(BOTH '¯' FROM TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(p_xreg, ',', c.n), ',', -1))), '¶', ',')
      FROM (SELECT NOMB, ROW_NUMBER() OVER (ORDER BY ngpo, orden) AS n
              FROM control_dato WHERE ntra = p_ntra) c;
END//

CREATE PROCEDURE `dt_e$_e$i`(IN p_nusr VARCHAR(20), IN p_ntra INT, IN p_xreg TEXT, IN p_clave VARCHAR(100))
BEGIN
    DECLARE v_id INT;
    INSERT INTO registro (ntra, nusr) VALUES (p_ntra, NULLIF(p_nusr, ''));
    SET v_id = LAST_INSERT_ID();
    CALL `ele_guarda_valores`(v_id, p_ntra, p_xreg);
    SELECT CONCAT('Registro ', v_id, ' agregado');
END//

CREATE PROCEDURE `dt_e$_e$u`(IN p_nusr VARCHAR(20), IN p_id INT, IN p_ntra INT, IN p_xreg TEXT, IN p_clave VARCHAR(100))
BEGIN
    IF EXISTS (SELECT 1 FROM registro WHERE id = p_id AND ntra = p_ntra) THEN
        UPDATE registro SET nusr = NULLIF(p_nusr, '') WHERE id = p_id;
        CALL `ele_guarda_valores`(p_id, p_ntra, p_xreg);
        SELECT CONCAT('Registro ', p_id, ' modificado');
    ELSE
        SELECT CONCAT('Registro ', p_id, ' no encontrado');
    END IF;
END//

CREATE PROCEDURE `dt_e$_e$e`(IN p_id INT, IN p_ntra INT, IN p_clave VARCHAR(100))
BEGIN
    DELETE FROM registro WHERE id = p_id AND ntra = p_ntra;
    SELECT CONCAT('Registro ', p_id, IF(ROW_COUNT() > 0, ' eliminado', ' no encontrado'));
END//

-- Catalog picker ---------------------------------------------------------------------------------------
CREATE PROCEDURE `dt_e$$_$cat_sel_cat`(IN p_ncat INT, IN p_clave VARCHAR(100))
BEGIN
    SELECT nombre FROM catalogo WHERE ncat = p_ncat;
END//

-- The items of a catalog that match the search text and, when p_xcont > 0, the values of the first
-- p_xcont levels (p_xval, values separated by "[]"; an empty value or an item without levels passes)
CREATE FUNCTION `ele_pasa_elemento`(p_ncat INT, p_busca VARCHAR(100), p_xcont INT, p_xval VARCHAR(400),
                                    e_ncat INT, e_clave VARCHAR(20), e_texto VARCHAR(100), e_niv1 VARCHAR(20), e_niv2 VARCHAR(20))
RETURNS INT DETERMINISTIC
BEGIN
    DECLARE v1 VARCHAR(200) DEFAULT IF(p_xcont >= 1, SUBSTRING_INDEX(p_xval, '[]', 1), '');
    DECLARE v2 VARCHAR(200) DEFAULT IF(p_xcont >= 2, SUBSTRING_INDEX(SUBSTRING_INDEX(p_xval, '[]', 2), '[]', -1), '');
    RETURN e_ncat = p_ncat
       AND (p_busca = '' OR e_clave LIKE CONCAT('%', p_busca, '%') OR e_texto LIKE CONCAT('%', p_busca, '%'))
       AND (v1 = '' OR e_niv1 IS NULL OR e_niv1 = v1)
       AND (v2 = '' OR e_niv2 IS NULL OR e_niv2 = v2);
END//

CREATE PROCEDURE `dt_e$$_$cat_grf`(IN p_ncat INT, IN p_busca VARCHAR(100), IN p_pag INT, IN p_rxp INT,
                                   IN p_xcont INT, IN p_xnam VARCHAR(400), IN p_xval VARCHAR(400), IN p_clave VARCHAR(100))
BEGIN
    DECLARE v_rxp INT DEFAULT GREATEST(p_rxp, 1);   -- rows per page below 1 count as 1, as in the form's list
    DECLARE v_desde INT DEFAULT (p_pag - 1) * v_rxp;
    SELECT clave, texto FROM catalogo_elemento
     WHERE `ele_pasa_elemento`(p_ncat, p_busca, p_xcont, p_xval, ncat, clave, texto, niv1, niv2)
     ORDER BY clave LIMIT v_rxp OFFSET v_desde;
END//

CREATE PROCEDURE `dt_e$$_$cat_sel_max`(IN p_ncat INT, IN p_busca VARCHAR(100), IN p_rxp INT,
                                       IN p_xcont INT, IN p_xnam VARCHAR(400), IN p_xval VARCHAR(400), IN p_clave VARCHAR(100))
BEGIN
    SELECT GREATEST(1, CEIL(COUNT(*) / GREATEST(p_rxp, 1))) FROM catalogo_elemento
     WHERE `ele_pasa_elemento`(p_ncat, p_busca, p_xcont, p_xval, ncat, clave, texto, niv1, niv2);
END//

DELIMITER ;
