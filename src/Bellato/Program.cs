/*
 * Starts the program through the Visual Basic application framework, which calls OnCreateMainForm
 * to supply Form1 as the main window.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace Bellato {
   class Program : WindowsFormsApplicationBase{
//==========================================================================
/// <summary>
/// エントリポイント
/// </summary>
      [STAThread]
      static void Main(string[] args){
         Program app = new Program();
         app.Run(args);
      }
//==========================================================================
/// <summary>
/// メインフォームの生成
/// </summary>
      protected override void OnCreateMainForm(){
         // The framework calls this from Run, before the main form is shown.
         MainForm = new Form1();
      }
//==========================================================================
   }
}
