/*
 * Owner-drawn list view that paints each row as a scaled background image, a 1-based row number
 * and a centered "name [size M]" label, all taken from the row's SubItemEx URL. Column 0 is kept
 * 40 pixels narrower than the control, and each painted row reaches 40 pixels past its cell to
 * fill that strip. Mouse-up finds the row under the pointer and raises OnSubItemMouseUp with its
 * first subitem, or with null.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;

namespace MediaPlayer.ListviewExtend
{
        public delegate void OnSubItemMouseUpDelegate(object sender, SubItemEx SubItem);

        public class ListViewEx : ListView
        {
            public event OnSubItemMouseUpDelegate OnSubItemMouseUp;
            public Bitmap SubItemBackgroundImage { get; set; }
            public Font SubItemFont { get; set; }

            protected override bool DoubleBuffered { get; set; }

            private StringFormat SubItemStringFormat;

            public ListViewEx()//设置自定义绘图及双缓存
            {
                this.OwnerDraw = true;

                this.DoubleBuffered = true;
 
                Init();
            }

            /**
             *设置子项队列布置方式
             */ 
            private void Init()
            {
                SubItemStringFormat = new StringFormat();
                SubItemStringFormat.Alignment = StringAlignment.Center;
                SubItemStringFormat.LineAlignment = StringAlignment.Center;
                // Long labels end in an ellipsis rather than wrapping onto a second line.
                SubItemStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);//清除
            }


            protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
            {
                // With OwnerDraw on, headers are left to the system so only rows need custom
                // painting.
                e.DrawDefault = true;
                base.OnDrawColumnHeader(e);
            }

            /**
             * 渲染子项
             */
            protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
            {                
                SubItemEx subItem = e.SubItem as SubItemEx;

                // The image is stretched 40 pixels wider than the cell to fill the margin left by
                // OnSizeChanged.
                using (var backImage = new Bitmap(this.SubItemBackgroundImage, new Size(e.Bounds.Width + 40, e.Bounds.Height)))
                {   
                    //子项队列属性
                    var fileLength = Convert.ToInt64(Regex.Match(subItem.URL, @"\d+").Value);
                    // The first digit run in URL is read as bytes, so 5242880 gives " [5.00M]".
                    string lengthText = string.Format(" [{0}M]", (fileLength / (1024F * 1024)).ToString("f2"));
                    // The name is the third '|'-separated field, so URL needs at least two '|'
                    // characters.
                    string fileName = subItem.URL.Split('|')[2];

                    e.Graphics.DrawImage(backImage, e.Bounds.Location);
                    e.Graphics.DrawRectangle(Pens.LightSteelBlue, new Rectangle(e.Bounds.Location, new Size(e.Bounds.Width + 40, e.Bounds.Height)));
                    // Row number is drawn at a fixed x of 10, left of the centered label.
                    e.Graphics.DrawString((e.ItemIndex + 1).ToString(), this.SubItemFont, Brushes.Yellow, 10, e.Bounds.Y + this.Font.Size * 0.4f);
                    e.Graphics.DrawString(fileName + lengthText, this.SubItemFont, Brushes.White, e.Bounds, this.SubItemStringFormat);
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // Hit-testing at x = 5 finds the row whatever column or horizontal position was
                // clicked.
                ListViewItem _Item = GetItemAt(5, e.Y);
                if (this.OnSubItemMouseUp != null)
                {
                    if (_Item != null)
                    {
                        this.OnSubItemMouseUp(this, _Item.SubItems[0] as SubItemEx);
                    }
                    else
                    {
                        // Clicks below the last row reach subscribers as null.
                        this.OnSubItemMouseUp(this, null);
                    }
                }

                base.OnMouseUp(e);
            }

            protected override void OnSizeChanged(EventArgs e)
            {
                this.BeginUpdate();
                if (this.Columns.Count > 0)
                {
                    // Leaves the 40-pixel strip that painted rows cover with their extra width.
                    this.Columns[0].Width = this.Width - 40;
                }
                this.EndUpdate();

                base.OnSizeChanged(e);
            }

        }

}
