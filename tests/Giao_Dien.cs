using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tra_Cuu_Dia_Chi.Tests
{
    static class Giao_Dien
    {
        public static T Tim<T>(Form form, string ten) where T : Control
        {
            return (T)form.Controls.Find(ten, true).Single();
        }

        // Chạy hành động, đóng mọi hộp thoại MessageBox hiện ra và trả về tiêu đề của chúng
        public static List<string> Dong_Hop_Thoai(Form form, Action hanhDong)
        {
            var tieuDe = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form hopThoai in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        tieuDe.Add(hopThoai.Text);
                        hopThoai.Close();
                    }
                };
                timer.Start();
                hanhDong();
                timer.Stop();
            }
            return tieuDe;
        }
    }
}
