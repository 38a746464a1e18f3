/*
 * Attaches to a TabControl's window and, after each normal paint, paints the control's edge strips
 * with the parent's background and a thin frame around the selected page with that page's colour.
 */
namespace CB_BarCodeGenerator {
  using System.Windows.Forms;
  using System.Drawing;
  using System.Drawing.Drawing2D;

  class TabControlPadder : NativeWindow {
    private const int WM_PAINT = 0x000F;
    private TabControl tabControl;

    public TabControlPadder(TabControl tc) {
      tabControl = tc;
      tabControl.Selected += tabControl_Selected;
      this.AssignHandle(tc.Handle);
    }

    void tabControl_Selected(object sender, System.Windows.Forms.TabControlEventArgs e) {
      // Forces a repaint on tab change so the frame follows the new page.
      tabControl.Invalidate();
    }

    protected override void WndProc(ref Message m) {
      base.WndProc(ref m);

      if (m.Msg == WM_PAINT) {
          using (Graphics g = Graphics.FromHwnd(m.HWnd)) {
            if (tabControl.Parent != null) {
              // With the inner rectangle excluded, the fill reaches only the right two pixel
              // columns and the bottom pixel row below the tab strip.
              g.SetClip(new Rectangle(0, 0, tabControl.Width - 2, tabControl.Height - 1), CombineMode.Exclude);
              using (SolidBrush brush = new SolidBrush(tabControl.Parent.BackColor)) {
                g.FillRectangle(brush, new Rectangle(0, tabControl.ItemSize.Height + 2, tabControl.Width, tabControl.Height - (tabControl.ItemSize.Height + 2)));
              }
            } // if (tabControl.Parent != null)

            if (tabControl.SelectedTab != null) {
              g.ResetClip();
              Rectangle r = tabControl.SelectedTab.Bounds;
              g.SetClip(r, CombineMode.Exclude);
              using (SolidBrush b = new SolidBrush(tabControl.SelectedTab.BackColor)) {
                // This spans r.Left - 3 to r.Right + 1 and r.Top - 1 to r.Bottom + 2, leaving a
                // 3-pixel left, 1-pixel right and top, and 2-pixel bottom frame.
                g.FillRectangle(b, new Rectangle(r.Left - 3, r.Top - 1, r.Width + 4, r.Height + 3));
              } // using (SolidBrush b = new SolidBrush(tabControl.SelectedTab.BackColor))
            } // if (tabControl.SelectedTab != null)
          } // using (Graphics g = Graphics.FromHwnd(m.HWnd))
      } // if (m.Msg == WM_PAINT)
    }
  }
}
