/*
 * Lets the user browse administrative units from local XML files under DATA in the startup folder,
 * then shows merge details for a clicked commune. Choosing a scheme in the combo fills the
 * province column, and clicking a "code - name" line loads the next level. In the two-level scheme
 * that next level is communes directly; in the three-level scheme it is districts and then
 * communes. Each load caches its full list in a _ds...Goc field, and the filter boxes redraw from
 * those caches without reading files again. The province click stores the province name that the
 * commune click later matches, so a province must be clicked before a commune. On load the form
 * sets its version label, fetches an image, checks for a newer program release and checks the data
 * file versions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Tra_Cuu_Dia_Chi
{
    public partial class Form_Dia_Chi : Form
    {
        /// <summary>
        /// Full, unfiltered lists behind the three columns, each item shaped "code - name". The
        /// filter methods redraw from these, so they must keep the last loaded list while a box
        /// shows only a subset. A new load replaces the list reference rather than refilling it.
        /// </summary>
        List<string> _dsTinhGoc = new List<string>();
        List<string> _dsHuyenGoc = new List<string>();
        List<string> _dsXaGoc = new List<string>();
        /// <summary>
        /// Set by the province and district click handlers. tenTinhDangChon is what the commune
        /// click compares with the merger file's province column, so before any province click that
        /// comparison is made against an empty string.
        /// </summary>
        string maTinhDangChon = "";
        string tenTinhDangChon = "";
        string maHuyenDangChon = "";
        string tenHuyenDangChon = "";
        public Form_Dia_Chi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the province column for the chosen scheme. It first clears all three columns
        /// and caches, so districts and communes from an earlier scheme are never left showing. It
        /// then reads DM_63_TINH.xml and takes new province columns in the two-level scheme or old
        /// ones in the three-level scheme.
        /// </summary>
        private void cboCapDiaChi_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Làm sạch danh sách cũ
                richTextBox_tinh.Clear();
                _dsTinhGoc.Clear();
                richTextBox_QuanHuyen.Clear();
                _dsHuyenGoc.Clear();
                richTextBox_PhuongXa.Clear();
                _dsXaGoc.Clear();

                string filePath = Path.Combine(Application.StartupPath, "DATA", "DM_63_TINH.xml");
                if (!File.Exists(filePath))
                {
                    MessageBox.Show("Không tìm thấy file: " + filePath);
                    return;
                }

                XDocument xdoc = XDocument.Load(filePath);
                List<string> dsTinh = null;

                // Trường hợp: Địa chỉ 2 cấp (lấy mã tỉnh mới)
                if (cboCapDiaChi.Text == "Địa chỉ 2 cấp")
                {
                    // Each CHI_TIET row becomes "code - name", for example " 01 " and "Hà Nội"
                    // give "01 - Hà Nội". Rows with an empty code start with " - " and are
                    // dropped. Distinct lists a province only once even when it appears in several
                    // rows, and sorting on the whole string orders by code first.
                    dsTinh = xdoc
                        .Descendants("CHI_TIET")
                        .Select(x => ((string)x.Element("Ma_Tinh_Moi") ?? "").Trim() + " - " + ((string)x.Element("Ten_Tinh_Moi") ?? "").Trim())
                        .Where(t => !t.StartsWith(" - ") && !t.EndsWith(" -") && !string.IsNullOrWhiteSpace(t))
                        .Distinct()
                        .OrderBy(t => t)
                        .ToList();
                }

                else if (cboCapDiaChi.Text == "Địa chỉ 3 cấp")
                {
                    // Same shape built from the old columns. The old code chosen here is the value
                    // Lay_Dia_Chi_3_Cap later matches against CapTren.
                    dsTinh = xdoc
                        .Descendants("CHI_TIET")
                        .Select(x => ((string)x.Element("Ma_Tinh_Cu") ?? "").Trim() + " - " + ((string)x.Element("Ten_Tinh_Cu") ?? "").Trim())
                        .Where(t => !t.StartsWith(" - ") && !t.EndsWith(" -") && !string.IsNullOrWhiteSpace(t))
                        .Distinct()
                        .OrderBy(t => t)
                        .ToList();
                }

                // dsTinh stays null when the combo text matches neither option, which can happen
                // because the combo keeps its default editable style. The message line has no '-',
                // so clicking it later ends in the format error.
                if (dsTinh == null || dsTinh.Count == 0)
                {
                    richTextBox_tinh.AppendText("Không tìm thấy tỉnh nào.");
                    return;
                }

                // Replaces the cache with the new list; the earlier Clear emptied the previous
                // list object.
                _dsTinhGoc = dsTinh;

                foreach (string tinh in _dsTinhGoc)
                {
                    richTextBox_tinh.AppendText(tinh + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi đọc XML: " + ex.Message);
            }
        }
        /// <summary>
        /// Redraws the province column from _dsTinhGoc without changing the cache, so clearing the
        /// keyword restores every line. Matching is an ordinal, case-insensitive substring test on
        /// the whole "code - name" text, so typing digits matches codes. For example "hà" matches
        /// "01 - Hà Nội", but "ha" does not, because à and a are different characters.
        /// </summary>
        private void Loc_Danh_Sach_Tinh(string tuKhoa)
        {
            try
            {
                richTextBox_tinh.Clear();

                if (string.IsNullOrWhiteSpace(tuKhoa))
                {
                    foreach (string tinh in _dsTinhGoc)
                        richTextBox_tinh.AppendText(tinh + Environment.NewLine);
                    return;
                }

                // Lọc không phân biệt chữ hoa/thường
                List<string> dsLoc = _dsTinhGoc
                    .Where(x => x.IndexOf(tuKhoa, StringComparison.OrdinalIgnoreCase) >= 0)
                    .ToList();

                // With a keyword and no hits, the column shows a message instead of staying empty.
                if (dsLoc.Count == 0)
                {
                    richTextBox_tinh.AppendText("Không tìm thấy tỉnh phù hợp.");
                    return;
                }

                foreach (string tinh in dsLoc)
                {
                    richTextBox_tinh.AppendText(tinh + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi lọc tỉnh: " + ex.Message);
            }
        }


        /// <summary>
        /// Finds the clicked line: GetCharIndexFromPosition returns the character closest to the
        /// point, so a click in blank space still maps to a nearby line. The trailing NewLine
        /// leaves an empty last line, which the empty check ignores.
        /// </summary>
        private void richTextBox_tinh_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int charIndex = richTextBox_tinh.GetCharIndexFromPosition(e.Location);
                int lineIndex = richTextBox_tinh.GetLineFromCharIndex(charIndex);

                if (lineIndex >= 0 && lineIndex < richTextBox_tinh.Lines.Length)
                {
                    string dong = richTextBox_tinh.Lines[lineIndex].Trim();
                    if (string.IsNullOrEmpty(dong)) return;

                    // Splits at the first '-' only, so hyphens in a name stay in the name part:
                    // "01 - Hà Nội" gives "01" and "Hà Nội". Message lines contain no '-' and
                    // reach the format error.
                    string[] phanTach = dong.Split(new[] { '-' }, 2);
                    if (phanTach.Length < 2)
                    {
                        MessageBox.Show("Dòng không đúng định dạng: " + dong);
                        return;
                    }

                    string maTinhStr = phanTach[0].Trim();
                    string tenTinhStr = phanTach[1].Trim();

                    // The selection is stored before the empty-code check, so a line such as "- X"
                    // still overwrites it before the message appears.
                    maTinhDangChon = maTinhStr;
                    tenTinhDangChon = tenTinhStr;


                    if (string.IsNullOrEmpty(maTinhStr))
                    {
                        MessageBox.Show("Không xác định được mã tỉnh từ dòng: " + dong);
                        return;
                    }

                    // The parsed code is a new province code in the two-level scheme and an old
                    // one in the three-level scheme, matching how the column was built.
                    if (cboCapDiaChi.Text == "Địa chỉ 2 cấp")
                    {
                        Lay_Dia_Chi_2_Cap(maTinhStr);
                    }
                    else if (cboCapDiaChi.Text == "Địa chỉ 3 cấp")
                    {
                        Lay_Dia_Chi_3_Cap(maTinhStr);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads the communes of a province straight from DIA_CHI_2_CAP.xml, with no district
        /// level, reading the file again on every click. MA_TINH must equal the parsed code
        /// exactly, with case and spaces counted. The results keep document order and are not
        /// sorted, unlike the other lists. A missing MA_XA or TEN_XA concatenates as an empty
        /// string.
        /// </summary>
        private void Lay_Dia_Chi_2_Cap(string maTinh)
        {
            try
            {
                // Clearing first means a failed or empty lookup never leaves the previous
                // province's communes shown or cached.
                richTextBox_PhuongXa.Clear();
                _dsXaGoc.Clear();

                string filePath = Path.Combine(Application.StartupPath, "DATA", "DIA_CHI_2_CAP.xml");

                if (!File.Exists(filePath))
                {
                    MessageBox.Show("Không tìm thấy file: " + filePath);
                    return;
                }

                XDocument doc = XDocument.Load(filePath);

                List<string> dsXa = doc
                    .Descendants("CHI_TIET")
                    .Where(x => (string)x.Element("MA_TINH") == maTinh)
                    .Select(x =>
                        (string)x.Element("MA_XA") + " - " + (string)x.Element("TEN_XA")
                    )
                    .ToList();

                // _dsXaGoc stays empty here, so typing a keyword afterwards shows the not-found
                // message, and clearing it leaves the column blank.
                if (dsXa.Count == 0)
                {
                    richTextBox_PhuongXa.AppendText("Không có xã nào thuộc tỉnh mã: " + maTinh);
                    return;
                }

                _dsXaGoc = dsXa;
                foreach (string xa in dsXa)
                {
                    richTextBox_PhuongXa.AppendText(xa + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi đọc xã: " + ex.Message);
            }
        }

        /// <summary>
        /// Shared by both schemes, because both commune loaders fill _dsXaGoc. It uses the same
        /// ordinal, case-insensitive substring rule as the province filter.
        /// </summary>
        private void Loc_Danh_Sach_Xa(string tuKhoa)
        {
            try
            {
                richTextBox_PhuongXa.Clear();

                if (string.IsNullOrWhiteSpace(tuKhoa))
                {
                    foreach (string xa in _dsXaGoc)
                        richTextBox_PhuongXa.AppendText(xa + Environment.NewLine);
                    return;
                }

                List<string> dsLoc = _dsXaGoc
                    .Where(x => x.IndexOf(tuKhoa, StringComparison.OrdinalIgnoreCase) >= 0)
                    .ToList();

                if (dsLoc.Count == 0)
                {
                    richTextBox_PhuongXa.AppendText("Không tìm thấy xã phù hợp.");
                    return;
                }

                foreach (string xa in dsLoc)
                {
                    richTextBox_PhuongXa.AppendText(xa + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi lọc xã: " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike the province and commune filters, an empty keyword reuses the cached list itself.
        /// An empty cache then shows the not-found message even when no keyword is typed.
        /// </summary>
        private void Loc_Danh_Sach_Huyen(string tuKhoa)
        {
            try
            {
                richTextBox_QuanHuyen.Clear();

                List<string> dsLoc = string.IsNullOrWhiteSpace(tuKhoa)
                    ? _dsHuyenGoc
                    : _dsHuyenGoc
                        .Where(x => x.IndexOf(tuKhoa, StringComparison.OrdinalIgnoreCase) >= 0)
                        .ToList();

                if (dsLoc.Count == 0)
                {
                    richTextBox_QuanHuyen.AppendText("Không tìm thấy huyện phù hợp.");
                    return;
                }

                foreach (string huyen in dsLoc)
                    richTextBox_QuanHuyen.AppendText(huyen + Environment.NewLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi lọc huyện: " + ex.Message);
            }
        }

        /// <summary>
        /// Lists the districts of an old province code by finding DVHC elements whose Cap is HUYEN
        /// and whose CapTren equals the code. Every element name is qualified with ns, so elements
        /// outside that namespace never match. The result is sorted by the "code - name" text.
        /// </summary>
        private void Lay_Dia_Chi_3_Cap(string maTinh)
        {
            try
            {
                richTextBox_QuanHuyen.Clear();
                _dsHuyenGoc.Clear();

                string filePath = Path.Combine(Application.StartupPath, "DATA", "DIA_CHI_3_CAP.xml");

                if (!File.Exists(filePath))
                {
                    MessageBox.Show("Không tìm thấy file: " + filePath);
                    return;
                }

                XDocument doc = XDocument.Load(filePath);
                XNamespace ns = "http://www.mic.gov.vn/danhmuc/dvhc1.0";

                List<string> dsHuyen = doc
                    .Descendants(ns + "DVHC")
                    .Where(x => (string)x.Element(ns + "Cap") == "HUYEN" &&
                                (string)x.Element(ns + "CapTren") == maTinh)
                    .Select(x =>
                        (string)x.Element(ns + "MaDVHC") + " - " + (string)x.Element(ns + "Ten")
                    )
                    .OrderBy(t => t)
                    .ToList();

                if (dsHuyen.Count == 0)
                {
                    richTextBox_QuanHuyen.AppendText("Không có huyện nào thuộc tỉnh mã: " + maTinh);
                    return;
                }

                _dsHuyenGoc = dsHuyen;
                foreach (string huyen in _dsHuyenGoc)
                {
                    richTextBox_QuanHuyen.AppendText(huyen + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi đọc huyện: " + ex.Message);
            }
        }

        /// <summary>
        /// District lines are only clicked through in the three-level scheme. The line is parsed
        /// like a province line, and its code becomes the parent code for the commune lookup.
        /// </summary>
        private void richTextBox_QuanHuyen_MouseClick(object sender, MouseEventArgs e)
        {
            if (cboCapDiaChi.Text != "Địa chỉ 3 cấp") return;

            try
            {
                int charIndex = richTextBox_QuanHuyen.GetCharIndexFromPosition(e.Location);
                int lineIndex = richTextBox_QuanHuyen.GetLineFromCharIndex(charIndex);

                if (lineIndex >= 0 && lineIndex < richTextBox_QuanHuyen.Lines.Length)
                {
                    string dong = richTextBox_QuanHuyen.Lines[lineIndex].Trim();
                    if (string.IsNullOrEmpty(dong)) return;

                    string[] phanTach = dong.Split(new[] { '-' }, 2);
                    if (phanTach.Length < 2)
                    {
                        MessageBox.Show("Không xác định được mã huyện từ dòng: " + dong);
                        return;
                    }

                    string maHuyenStr = phanTach[0].Trim();
                    string tenHuyenStr = phanTach[1].Trim();

                    maHuyenDangChon = maHuyenStr;
                    tenHuyenDangChon = tenHuyenStr;

                    Lay_Danh_Sach_Xa_Theo_MaHuyen(maHuyenStr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "E001");
            }
        }

        /// <summary>
        /// Reads the same file as the district lookup on every click and keeps DVHC elements whose
        /// Cap is XA and whose CapTren equals the district code. The results are sorted.
        /// </summary>
        private void Lay_Danh_Sach_Xa_Theo_MaHuyen(string maHuyen)
        {
            try
            {
                richTextBox_PhuongXa.Clear();
                _dsXaGoc.Clear();

                string filePath = Path.Combine(Application.StartupPath, "DATA", "DIA_CHI_3_CAP.xml");

                if (!File.Exists(filePath))
                {
                    MessageBox.Show("Không tìm thấy file: " + filePath);
                    return;
                }

                XDocument doc = XDocument.Load(filePath);
                XNamespace ns = "http://www.mic.gov.vn/danhmuc/dvhc1.0";

                // Lọc danh sách xã thuộc huyện đã chọn
                var dsXa = doc.Descendants(ns + "DVHC")
                    .Where(x => (string)x.Element(ns + "Cap") == "XA" &&
                                (string)x.Element(ns + "CapTren") == maHuyen)
                    .Select(x => (string)x.Element(ns + "MaDVHC") + " - " + (string)x.Element(ns + "Ten"))
                    .OrderBy(x => x)
                    .ToList();

                if (dsXa.Count == 0)
                {
                    richTextBox_PhuongXa.AppendText("Không có xã nào thuộc huyện mã: " + maHuyen);
                    return;
                }

                _dsXaGoc = dsXa;
                foreach (string xa in _dsXaGoc)
                {
                    richTextBox_PhuongXa.AppendText(xa + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi đọc xã: " + ex.Message);
            }
        }

        /// <summary>
        /// Each keystroke trims the box text and redraws that column from its cache; the province
        /// and district handlers below work the same way.
        /// </summary>
        private void txt_loc_xa_TextChanged(object sender, EventArgs e)
        {
            string tuKhoa = txt_loc_xa.Text.Trim();
            Loc_Danh_Sach_Xa(tuKhoa);
        }

        private void txt_loc_tinh_TextChanged(object sender, EventArgs e)
        {
            string tuKhoa = txt_loc_tinh.Text.Trim();
            Loc_Danh_Sach_Tinh(tuKhoa);
        }

        private void txt_loc_huyen_TextChanged(object sender, EventArgs e)
        {
            string tuKhoa = txt_loc_huyen.Text.Trim();
            Loc_Danh_Sach_Huyen(tuKhoa);
        }

        /// <summary>
        /// Shows merge details for a clicked commune. The info box is cleared first, so every
        /// outcome, including early returns, replaces the previous text. The commune's type prefix
        /// is stripped so names can be compared across files; for example "Phường Bến Nghé" becomes
        /// "Bến Nghé".
        /// </summary>
        private void richTextBox_PhuongXa_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                richTextBox_thong_tin.Clear();

                int charIndex = richTextBox_PhuongXa.GetCharIndexFromPosition(e.Location);
                int lineIndex = richTextBox_PhuongXa.GetLineFromCharIndex(charIndex);

                if (lineIndex >= 0 && lineIndex < richTextBox_PhuongXa.Lines.Length)
                {
                    string dong = richTextBox_PhuongXa.Lines[lineIndex].Trim();
                    if (string.IsNullOrEmpty(dong)) return;

                    string[] phanTach = dong.Split(new[] { '-' }, 2);
                    if (phanTach.Length < 2)
                    {
                        MessageBox.Show("Dòng không đúng định dạng: " + dong);
                        return;
                    }

                    string maXaStr = phanTach[0].Trim();
                    string tenXaCu = phanTach[1].Trim();
                    string tenXa = tenXaCu;

                    // Only the first matching prefix is removed, and names with any other prefix
                    // are compared whole.
                    if (tenXa.StartsWith("Xã "))
                        tenXa = tenXa.Substring(3).Trim();
                    else if (tenXa.StartsWith("Phường "))
                        tenXa = tenXa.Substring(7).Trim();
                    else if (tenXa.StartsWith("Thị trấn "))
                        tenXa = tenXa.Substring(9).Trim();

                    // Đường dẫn file
                    string filePath = Path.Combine(Application.StartupPath, "DATA", "DIA_CHI_SAP_NHAP.xml");

                    if (!File.Exists(filePath))
                    {
                        MessageBox.Show("Không tìm thấy file: " + filePath);
                        return;
                    }

                    // DIA_CHI_SAP_NHAP.xml is read again on each click; its row elements carry
                    // tinh, xamoi and xacu children.
                    XDocument xdoc = XDocument.Load(filePath);

                    XElement dongTimThay = null;

                    // Both this name and each row's tinh lose a "Tỉnh " or "Thành phố " prefix, so
                    // either form matches. For example "Thành phố Hồ Chí Minh" and "Hồ Chí Minh"
                    // compare equal.
                    string tinhDangChon = tenTinhDangChon ?? "";
                    if (tinhDangChon.StartsWith("Tỉnh "))
                        tinhDangChon = tinhDangChon.Substring(5).Trim();
                    else if (tinhDangChon.StartsWith("Thành phố "))
                        tinhDangChon = tinhDangChon.Substring(10).Trim();

                    if (cboCapDiaChi.Text == "Địa chỉ 2 cấp")
                    {
                        // In the two-level scheme the clicked commune is a new one, so its
                        // stripped name is compared case-insensitively with xamoi, which is only
                        // trimmed and not prefix-stripped. The first matching row in document
                        // order wins.
                        dongTimThay = xdoc.Descendants("row").FirstOrDefault(x =>
                        {
                            string tinhXml = ((string)x.Element("tinh"))?.Trim() ?? "";
                            if (tinhXml.StartsWith("Tỉnh ")) tinhXml = tinhXml.Substring(5).Trim();
                            else if (tinhXml.StartsWith("Thành phố ")) tinhXml = tinhXml.Substring(10).Trim();

                            string xaMoi = ((string)x.Element("xamoi"))?.Trim() ?? "";

                            return tinhXml.Equals(tinhDangChon, StringComparison.OrdinalIgnoreCase) &&
                                   xaMoi.Equals(tenXa, StringComparison.OrdinalIgnoreCase);
                        });


                    }

                    else if (cboCapDiaChi.Text == "Địa chỉ 3 cấp")
                    {
                        // In the three-level scheme the clicked commune is an old one. Rows from
                        // other provinces are rejected before xacu is split. xacu is a comma list,
                        // and each entry is trimmed and prefix-stripped; for example "Phường 1,
                        // Phường 2" yields "1" and "2", so a click on "Phường 2" matches.
                        dongTimThay = xdoc.Descendants("row").FirstOrDefault(x =>
                        {
                            string tinhXml = ((string)x.Element("tinh"))?.Trim() ?? "";
                            if (tinhXml.StartsWith("Tỉnh ")) tinhXml = tinhXml.Substring(5).Trim();
                            else if (tinhXml.StartsWith("Thành phố ")) tinhXml = tinhXml.Substring(10).Trim();

                            if (!tinhXml.Equals(tinhDangChon, StringComparison.OrdinalIgnoreCase))
                                return false;

                            string xaCu = (string)x.Element("xacu") ?? "";
                            var dsXaCu = xaCu.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());

                            return dsXaCu.Any(s =>
                            {
                                string ten = s;
                                if (ten.StartsWith("Xã ")) ten = ten.Substring(3).Trim();
                                else if (ten.StartsWith("Phường ")) ten = ten.Substring(7).Trim();
                                else if (ten.StartsWith("Thị trấn ")) ten = ten.Substring(9).Trim();
                                return ten.Equals(tenXa, StringComparison.OrdinalIgnoreCase);
                            });
                        });
                    }

                    // The message repeats the clicked name and the province name as they were
                    // before stripping.
                    if (dongTimThay == null)
                    {
                        richTextBox_thong_tin.AppendText("Không tìm thấy thông tin xã: " + tenXaCu + " trong tỉnh: " + tenTinhDangChon);
                        return;
                    }

                    // Missing elements print as empty text.
                    string tinh = (string)dongTimThay.Element("tinh") ?? "";
                    string xaMoiFinal = (string)dongTimThay.Element("xamoi") ?? "";
                    string xaCuFinal = (string)dongTimThay.Element("xacu") ?? "";

                    // The code and old name come from the clicked line; the remaining lines come
                    // from the matched row.
                    richTextBox_thong_tin.AppendText("Mã cũ: " + maXaStr + Environment.NewLine);
                    richTextBox_thong_tin.AppendText("Tên cũ: " + tenXaCu + Environment.NewLine);
                    richTextBox_thong_tin.AppendText("Tỉnh/TP: " + tinh + Environment.NewLine);
                    richTextBox_thong_tin.AppendText("Tên mới: " + xaMoiFinal + Environment.NewLine);
                    richTextBox_thong_tin.AppendText("Các xã/phường cũ: " + xaCuFinal);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }
        /// <summary>
        /// Runs these steps in order on the UI thread before the form is first shown. The label
        /// text set here is the value TaiVaKiemTraVersion compares with the release manifest, so it
        /// must be set first. Each called method catches its own exceptions, so a failed download
        /// does not stop the later checks.
        /// </summary>
        private void Form_Dia_Chi_Load(object sender, EventArgs e)
        {
            label_ver.Text = "Ver: 1.10.16";
            CenterLabel();

            string url = "http://updates.example/qrcode.png";
            LoadImageFromUrl(url);

            TaiVaKiemTraVersion();
            KiemTraVersionFileXML();


        }
        /// <summary>
        /// Centers the title with integer division. For example, a client width of 991 and a label
        /// width of 348 give (991 - 348) / 2 = 321.
        /// </summary>
        private void CenterLabel()
        {
            // Căn giữa theo chiều ngang
            label1.Left = (this.ClientSize.Width - label1.Width) / 2;
        }

        /// <summary>
        /// label1 keeps its default top-left anchor, so without this handler it would not follow
        /// width changes.
        /// </summary>
        private void Form_Dia_Chi_Resize(object sender, EventArgs e)
        {
            CenterLabel();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Downloads the bytes and decodes them. The image is copied into a new Bitmap because an
        /// image from Image.FromStream needs its stream for its whole life, and both the stream and
        /// the image are disposed when the using blocks end. On any error a message box appears and
        /// the picture stays empty.
        /// </summary>
        private void LoadImageFromUrl(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] imageBytes = client.DownloadData(url);
                    using (MemoryStream ms = new MemoryStream(imageBytes))
                    using (Image anh = Image.FromStream(ms))
                    {
                        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom; // hoặc AutoSize
                        pictureBox1.Image = new Bitmap(anh);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi tải ảnh QR:\n" + ex.Message, "Lỗi");
            }
        }


        /// <summary>
        /// Downloads the release manifest to UPDATE.xml in the startup folder, overwriting any copy
        /// there, and finds the CHI_TIET whose TEN is the program's name. Its VERSION is compared
        /// with the label's full text, ignoring case, and any difference, not only a higher
        /// version, starts the update. It then writes the exe name to Program.txt, downloads
        /// Update.exe beside it and starts that process. This method then returns, and the form
        /// goes on loading.
        /// </summary>
        public void TaiVaKiemTraVersion()
        {
            try
            {
                string xmlUrl = "https://updates.example/UPDATE/UPDATE.xml";
                string exeUrl = "https://updates.example/UPDATE/Update.exe";
                string folder = Application.StartupPath;
                string xmlLocal = Path.Combine(folder, "UPDATE.xml");

                // 1. Tải UPDATE.xml
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(xmlUrl, xmlLocal);
                }

                // 2. Đọc và kiểm tra version
                XDocument doc = XDocument.Load(xmlLocal);
                var chiTiet = doc.Descendants("CHI_TIET")
                                 .FirstOrDefault(x => (string)x.Element("TEN") == "Tra_Cuu_Dia_Chi");

                if (chiTiet != null)
                {
                    string version = (string)chiTiet.Element("VERSION");

                    if (!string.Equals(version, label_ver.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("Đã có phiên bản mới: " + version, "Thông báo");

                        // Ghi file Program.txt
                        string programPath = Path.Combine(folder, "Program.txt");
                        File.WriteAllText(programPath, "Tra_Cuu_Dia_Chi.exe");

                        // Tải Update.exe
                        string exePath = Path.Combine(folder, "Update.exe");
                        using (WebClient client = new WebClient())
                        {
                            client.DownloadFile(exeUrl, exePath);
                        }

                        // Chạy Update.exe
                        Process.Start(exePath);
                    }
                }
                else
                {
                    MessageBox.Show("Không tìm thấy thông tin Tra_Cuu_Dia_Chi trong UPDATE.xml!", "Lỗi");
                }
            }
            catch (WebException ex)
            {
                // Download failures land here. This catch must stay before the general one,
                // because C# rejects a catch for a derived exception placed after its base.
                MessageBox.Show(string.Format(
                    "Lỗi WebException:\n{0}\n{1}",
                    ex.Message,
                    ex.Response),
                    "Lỗi tải file"
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi tải hoặc xử lý file:\n" + ex.Message, "Lỗi");
            }
        }



        /// <summary>
        /// Checks each DATA file against its required version string and collects every problem, so
        /// a single box lists them all and appears only if there is at least one. Because the try
        /// wraps the whole loop, one file that fails to load ends the check and shows only that
        /// exception.
        /// </summary>
        public void KiemTraVersionFileXML()
        {
            try
            {
                // Phiên bản yêu cầu
                var fileVersions = new Dictionary<string, string>
                {
                    { "DIA_CHI_2_CAP.xml", "1.0.0" },
                    { "DIA_CHI_3_CAP.xml", "2.0.0" },
                    { "DIA_CHI_SAP_NHAP.xml", "3.0.0" },
                    { "DM_63_TINH.xml", "4.0.0" },
                };

                var loi = new List<string>();

                foreach (var kvp in fileVersions)
                {
                    string file = kvp.Key;
                    string versionCanThiet = kvp.Value;

                    string path = Path.Combine(Application.StartupPath, "DATA", file);
                    if (!File.Exists(path))
                    {
                        loi.Add($"❌ {file}: Không tìm thấy file.");
                        continue;
                    }

                    // Đọc file XML
                    var doc = XDocument.Load(path);
                    var root = doc.Root;

                    string versionTrongXML = null;

                    // Tìm phần tử <version> dù có namespace hay không
                    var versionElement = root.DescendantsAndSelf()
                                             .FirstOrDefault(e => e.Name.LocalName.Equals("version", StringComparison.OrdinalIgnoreCase));

                    if (versionElement != null)
                    {
                        versionTrongXML = versionElement.Value.Trim();
                    }

                    if (string.IsNullOrEmpty(versionTrongXML))
                    {
                        loi.Add($"❌ {file}: Không tìm thấy version.");
                        continue;
                    }

                    // This is a plain string equality test, so "2.0" and "2.0.0" count as a
                    // mismatch and no numeric ordering is applied.
                    if (!string.Equals(versionTrongXML, versionCanThiet, StringComparison.OrdinalIgnoreCase))
                    {
                        loi.Add($"⚠️ {file}: Phiên bản không khớp. Đang dùng: {versionTrongXML}, Yêu cầu: {versionCanThiet}");
                        continue;
                    }
                }

                if (loi.Count > 0)
                {
                    MessageBox.Show("Kiểm tra version file dữ liệu:\n" + string.Join("\n", loi), "Lỗi");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi kiểm tra version:\n" + ex.Message, "Lỗi");
            }
        }

    }
}
