/*
 * UI tests of address lookup, each opening Form_Dia_Chi through Giao_Dien and choosing a mode in
 * cboCapDiaChi. In two-level mode a clicked province lists its wards directly; in three-level mode
 * the province, district and ward boxes fill in turn, each with its own filter box. Clicking a
 * ward fills richTextBox_thong_tin with merger details or a not-found line. The last test rewrites
 * a DATA file's version and expects a mismatch report.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tra_Cuu_Dia_Chi.Tests
{
    public class Tra_Cuu_Tests
    {
        /// <summary>
        /// Setting the combo's text picks the mode; any dialog raised by the switch fails the test.
        /// </summary>
        static Form_Dia_Chi Mo_Form_Chon(string capDiaChi)
        {
            var form = Giao_Dien.Mo_Form();
            Giao_Dien.Go(form, "cboCapDiaChi", capDiaChi);
            return form;
        }

        [Fact]
        public void Dia_Chi_2_Cap_Liet_Ke_Tinh_Moi_Va_Xa_Cua_Tinh()
        {
            using (var form = Mo_Form_Chon("Địa chỉ 2 cấp"))
            {
                Assert.Equal(new[] { "01 - Thành phố Hà Nội", "08 - Tỉnh Tuyên Quang", "79 - Thành phố Hồ Chí Minh" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_tinh"));

                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 1);
                Assert.Equal(new[] { "00688 - Phường Hà Giang 1", "00694 - Phường Hà Giang 2", "02215 - Phường Minh Xuân" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_PhuongXa"));
            }
        }

        [Fact]
        public void Dia_Chi_3_Cap_Di_Tu_Tinh_Xuong_Huyen_Va_Xa()
        {
            using (var form = Mo_Form_Chon("Địa chỉ 3 cấp"))
            {
                Assert.Equal(new[] { "01 - Thành phố Hà Nội", "02 - Tỉnh Hà Giang", "08 - Tỉnh Tuyên Quang", "77 - Tỉnh Bà Rịa - Vũng Tàu" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_tinh"));

                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 0);
                Assert.Equal(new[] { "001 - Quận Ba Đình", "002 - Quận Hoàn Kiếm" }, Giao_Dien.Cac_Dong(form, "richTextBox_QuanHuyen"));

                Giao_Dien.Bam_Dong(form, "richTextBox_QuanHuyen", 1);
                Assert.Equal(new[] { "00052 - Phường Hàng Bồ", "00061 - Phường Hàng Bạc", "00073 - Phường Cửa Nam", "00076 - Phường Hàng Bông" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_PhuongXa"));
            }
        }

        [Fact]
        public void Cac_O_Loc_Thu_Hep_Danh_Sach()
        {
            using (var form = Mo_Form_Chon("Địa chỉ 3 cấp"))
            {
                // Selecting Hà Nội and Hoàn Kiếm first gives the district and ward boxes content
                // to filter.
                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 0);
                Giao_Dien.Bam_Dong(form, "richTextBox_QuanHuyen", 1);

                // Lowercase hà still matches Hà Nội and Hà Giang, so matching ignores case; Tuyên
                // Quang and Bà Rịa drop out.
                Giao_Dien.Go(form, "txt_loc_tinh", "hà");
                Assert.Equal(new[] { "01 - Thành phố Hà Nội", "02 - Tỉnh Hà Giang" }, Giao_Dien.Cac_Dong(form, "richTextBox_tinh"));
                Giao_Dien.Go(form, "txt_loc_tinh", "xyz");
                Assert.Equal(new[] { "Không tìm thấy tỉnh phù hợp." }, Giao_Dien.Cac_Dong(form, "richTextBox_tinh"));

                Giao_Dien.Go(form, "txt_loc_huyen", "Hoàn");
                Assert.Equal(new[] { "002 - Quận Hoàn Kiếm" }, Giao_Dien.Cac_Dong(form, "richTextBox_QuanHuyen"));
                Giao_Dien.Go(form, "txt_loc_huyen", "xyz");
                Assert.Equal(new[] { "Không tìm thấy huyện phù hợp." }, Giao_Dien.Cac_Dong(form, "richTextBox_QuanHuyen"));

                // hàng b keeps the three Hàng B wards and drops Phường Cửa Nam.
                Giao_Dien.Go(form, "txt_loc_xa", "hàng b");
                Assert.Equal(new[] { "00052 - Phường Hàng Bồ", "00061 - Phường Hàng Bạc", "00076 - Phường Hàng Bông" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_PhuongXa"));
                Giao_Dien.Go(form, "txt_loc_xa", "xyz");
                Assert.Equal(new[] { "Không tìm thấy xã phù hợp." }, Giao_Dien.Cac_Dong(form, "richTextBox_PhuongXa"));
                // Clearing the filter restores all four wards.
                Giao_Dien.Go(form, "txt_loc_xa", "");
                Assert.Equal(4, Giao_Dien.Cac_Dong(form, "richTextBox_PhuongXa").Length);
            }
        }

        [Fact]
        public void Bam_Xa_Hien_Thong_Tin_Sap_Nhap_O_Ca_Hai_Che_Do()
        {
            using (var form = Mo_Form_Chon("Địa chỉ 2 cấp"))
            {
                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 0);
                // The second ward of Hà Nội yields five lines: old code, old name, province, new
                // name, then the merged old wards.
                Giao_Dien.Bam_Dong(form, "richTextBox_PhuongXa", 1);
                Assert.Equal(new[] { "Mã cũ: 00070", "Tên cũ: Phường Hoàn Kiếm", "Tỉnh/TP: Hà Nội", "Tên mới: Hoàn Kiếm",
                    "Các xã/phường cũ: Phường Hàng Bạc, Phường Hàng Bồ, Phường Hàng Buồm, Phường Hàng Đào, Phường Hàng Gai, Phường Lý Thái Tổ" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_thong_tin"));

                // The same form must rebuild its province list on the switch, since the clicks
                // below use three-level line numbers.
                Giao_Dien.Go(form, "cboCapDiaChi", "Địa chỉ 3 cấp");
                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 2);
                Giao_Dien.Bam_Dong(form, "richTextBox_QuanHuyen", 0);
                Giao_Dien.Bam_Dong(form, "richTextBox_PhuongXa", 0);
                Assert.Equal("Tên cũ: Phường Tân Quang", Giao_Dien.Cac_Dong(form, "richTextBox_thong_tin")[1]);
                Assert.Equal("Tên mới: Minh Xuân", Giao_Dien.Cac_Dong(form, "richTextBox_thong_tin")[3]);

                // Phường Phúc Xá in Quận Ba Đình has no merger record, so one not-found line names
                // the ward and province.
                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 0);
                Giao_Dien.Bam_Dong(form, "richTextBox_QuanHuyen", 0);
                Giao_Dien.Bam_Dong(form, "richTextBox_PhuongXa", 0);
                Assert.Equal(new[] { "Không tìm thấy thông tin xã: Phường Phúc Xá trong tỉnh: Thành phố Hà Nội" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_thong_tin"));

                Giao_Dien.Bam_Dong(form, "richTextBox_tinh", 3);
                Giao_Dien.Bam_Dong(form, "richTextBox_QuanHuyen", 0);
                Giao_Dien.Bam_Dong(form, "richTextBox_PhuongXa", 0);
                Assert.Equal(new[] { "Không tìm thấy thông tin xã: Phường 1 trong tỉnh: Tỉnh Bà Rịa - Vũng Tàu" },
                    Giao_Dien.Cac_Dong(form, "richTextBox_thong_tin"));
            }
        }

        [Fact]
        public void Kiem_Tra_Version_File_Du_Lieu_Bao_File_Khac_Phien_Ban()
        {
            // The copy under the startup path, which Mo_Form fills and the form reads.
            string file = Path.Combine(Application.StartupPath, "DATA", "DIA_CHI_2_CAP.xml");
            using (var form = Giao_Dien.Mo_Form())
            {
                // With the file unchanged the versions match and no dialog appears.
                Giao_Dien.Khong_Hop_Thoai(form, form.KiemTraVersionFileXML);

                string goc = File.ReadAllText(file);
                try
                {
                    // Lowering the version to 0.9.0 must give one error naming the file, the
                    // version in use and the required 1.0.0; finally restores the text.
                    File.WriteAllText(file, goc.Replace("<version>1.0.0</version>", "<version>0.9.0</version>"));
                    Assert.Equal(new[] { "Lỗi: Kiểm tra version file dữ liệu:\n⚠️ DIA_CHI_2_CAP.xml: Phiên bản không khớp. Đang dùng: 0.9.0, Yêu cầu: 1.0.0" },
                        Giao_Dien.Dong_Hop_Thoai(form, form.KiemTraVersionFileXML));
                }
                finally
                {
                    File.WriteAllText(file, goc);
                }
            }
        }
    }
}
