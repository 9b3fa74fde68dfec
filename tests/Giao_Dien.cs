/*
 * Helpers that drive Form_Dia_Chi in tests without a user. Mo_Form, Go and Bam_Dong show the form,
 * type into a control or click a line, and each runs through Khong_Hop_Thoai, so any dialog fails
 * the test. Dong_Hop_Thoai instead closes dialogs on a timer and returns their texts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tra_Cuu_Dia_Chi.Tests
{
    static class Giao_Dien
    {
        // Chương trình kiểm tra DATA ở Application.StartupPath, khi chạy test là thư mục của testhost
        public static Form_Dia_Chi Mo_Form()
        {
            string thuMucData = Path.Combine(Application.StartupPath, "DATA");
            // Copies the working directory's DATA files there, overwriting existing copies, unless
            // both paths name the same folder.
            if (thuMucData != Path.GetFullPath("DATA"))
            {
                Directory.CreateDirectory(thuMucData);
                foreach (string file in Directory.GetFiles("DATA"))
                    File.Copy(file, Path.Combine(thuMucData, Path.GetFileName(file)), true);
            }

            var form = new Form_Dia_Chi();
            Khong_Hop_Thoai(form, form.Show);
            return form;
        }

        public static T Tim<T>(Form form, string ten) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has that
            // name.
            return (T)form.Controls.Find(ten, true).Single();
        }

        public static string[] Cac_Dong(Form form, string ten)
        {
            // Blank lines are dropped before comparing.
            return Tim<RichTextBox>(form, ten).Lines.Where(dong => dong != "").ToArray();
        }

        public static void Khong_Hop_Thoai(Form form, Action hanhDong)
        {
            Assert.Empty(Dong_Hop_Thoai(form, hanhDong));
        }

        public static void Go(Form form, string ten, string noiDung)
        {
            Khong_Hop_Thoai(form, () => Tim<Control>(form, ten).Text = noiDung);
        }

        public static void Bam_Dong(Form form, string ten, int dong)
        {
            var hop = Tim<RichTextBox>(form, ten);
            // Client point of the first character of zero-based line dong; the +2 offset lands the
            // click inside that character.
            Point viTri = hop.GetPositionFromCharIndex(hop.GetFirstCharIndexFromLine(dong));
            // OnMouseClick is protected, so reflection calls it to raise the box's MouseClick
            // handlers.
            Khong_Hop_Thoai(form, () => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(hop, new object[] { new MouseEventArgs(MouseButtons.Left, 1, viTri.X + 2, viTri.Y + 2, 0) }));
        }

        // Chạy hành động, đóng mọi MessageBox hiện ra và trả về "tiêu đề: nội dung" của chúng
        public static List<string> Dong_Hop_Thoai(Form form, Action hanhDong)
        {
            var hopThoai = new List<string>();
            // A Forms timer ticks on this thread only while messages are pumped, as in a modal
            // dialog's loop, so it can close a dialog the action is blocked on.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList snapshots the open forms because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form hop in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        // A form type with no msgbox_text field is recorded as its title followed
                        // by ": ".
                        object noiDung = hop.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(hop);
                        hopThoai.Add(hop.Text + ": " + noiDung);
                        hop.Close();
                    }
                };
                timer.Start();
                hanhDong();
                timer.Stop();
            }
            return hopThoai;
        }
    }
}
