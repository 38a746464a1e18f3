namespace CB_BarCodeGenerator {
  using System;
  using System.Windows.Forms;

  static class Program {
    [STAThread]
    static void Main() {
      Application.Run(new MainForm());
    }
  }
}
