// Pop-ups of the catalog forms (xfrm, xmod): each opens its page with the name of the field that
// receives the value (e_napl); the pop-up writes it back into window.opener.form1[e_napl].
function fn_popup(url) {
    window.open(url, '', 'width=560,height=520,scrollbars=yes,resizable=yes');
}
function fn_graf(ncat, ctl) {
    fn_popup('quarimex_ele_grf.aspx?e_napl=' + encodeURIComponent(ctl.name) + '&e_ncat=' + ncat +
             '&e_xcont=' + fn_nivcatcont() + '&e_xnam=' + encodeURIComponent(fn_nivcatnam()) +
             '&e_xval=' + encodeURIComponent(fn_nivcatval()));
}
function fn_catalog(ncat, ctl) {
    fn_graf(ncat, ctl);
}
function fn_upload(ctl) {
    fn_popup('quarimex_ele_upload.aspx?e_napl=' + encodeURIComponent(ctl.name));
}
function fn_fech(ctl) {
    fn_popup('quarimex_ele_fech.aspx?e_napl=' + encodeURIComponent(ctl.name));
}
