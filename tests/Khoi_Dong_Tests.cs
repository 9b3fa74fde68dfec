/*
 * Tests startup and update checks against files in the update server's www folder. The first test
 * checks the version label and QR image, then hides the server's qrcode.png and expects one QR
 * error dialog while UPDATE.xml is fetched again. The second test checks that TaiVaKiemTraVersion
 * writes Program.txt and fetches Update.exe only after the server's version is raised. Server
 * files are restored in finally blocks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tra_Cuu_Dia_Chi.Tests
{
    public class Khoi_Dong_Tests
    {
        /// <summary>
        /// Assumes the test output folder sits four levels below the folder that holds stubs.
        /// </summary>
        static readonly string ThuMucMayChu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "stubs", "update-server", "www");
        static readonly string UpdateXmlMayChu = Path.Combine(ThuMucMayChu, "UPDATE", "UPDATE.xml");

        [Fact]
        public void Mo_Cua_So_Hien_Phien_Ban_Va_Anh_QR()
        {
            using (var form = Giao_Dien.Mo_Form())
            {
                Assert.Equal("Ver: 1.10.16", Giao_Dien.Tim<Label>(form, "label_ver").Text);
                Assert.Equal(64, Giao_Dien.Tim<PictureBox>(form, "pictureBox1").Image.Width);
            }

            string anhQR = Path.Combine(ThuMucMayChu, "qrcode.png");
            string updateXml = Path.Combine(Application.StartupPath, "UPDATE.xml");
            // Renaming the image makes its download fail; finally moves it back for later tests.
            File.Move(anhQR, anhQR + ".tam");
            try
            {
                File.Delete(updateXml);
                // Built directly instead of by Mo_Form, which would fail on the expected dialog.
                using (var form = new Form_Dia_Chi())
                {
                    Assert.StartsWith("Lỗi: Lỗi tải ảnh QR:", Assert.Single(Giao_Dien.Dong_Hop_Thoai(form, form.Show)));
                    Assert.True(File.Exists(updateXml));
                }
            }
            finally
            {
                File.Move(anhQR + ".tam", anhQR);
            }
        }

        [Fact]
        public void Kiem_Tra_Cap_Nhat_Tai_Update_Khi_Co_Phien_Ban_Moi()
        {
            string programTxt = Path.Combine(Application.StartupPath, "Program.txt");
            string updateExe = Path.Combine(Application.StartupPath, "Update.exe");
            // Deleted first so the later existence checks prove this run wrote them.
            File.Delete(programTxt);
            File.Delete(updateExe);
            string xmlGoc = File.ReadAllText(UpdateXmlMayChu);

            using (var form = Giao_Dien.Mo_Form())
            {
                // The server still lists 1.10.16, the label's version, so no dialog appears and
                // Program.txt stays absent.
                Giao_Dien.Khong_Hop_Thoai(form, form.TaiVaKiemTraVersion);
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "UPDATE.xml")));
                Assert.False(File.Exists(programTxt));

                try
                {
                    File.WriteAllText(UpdateXmlMayChu, xmlGoc.Replace("Ver: 1.10.16", "Ver: 1.10.17"));
                    var hopThoai = Giao_Dien.Dong_Hop_Thoai(form, form.TaiVaKiemTraVersion);

                    Assert.Equal(new[] { "Thông báo: Đã có phiên bản mới: Ver: 1.10.17" }, hopThoai);
                    // Exact text with no newline; Update.exe reads this file beside it to learn
                    // which program to update.
                    Assert.Equal("Tra_Cuu_Dia_Chi.exe", File.ReadAllText(programTxt));
                    Assert.True(File.Exists(updateExe));
                }
                finally
                {
                    File.WriteAllText(UpdateXmlMayChu, xmlGoc);
                    File.Delete(programTxt);
                    File.Delete(updateExe);
                }
            }
        }
    }
}
