/*
 * Gives derived forms a common Windows Forms base. It holds a reference to the main frame, which a
 * caller must set through EvveliaMainFrm; until then the reference is null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex {
    // 共通の試験表示のためのフォームです
    // 各フォームはHanjoFormBaseを継承して、該当フォーム固有の機能を追加するのに使ってください
    // QueueCheckTest.cs内のshowMessageの参考例等
    public class EvveliaFormBase : Form {
        private EvveliaMainFrame _mainFrame;

        public EvveliaFormBase() {
            InitializeComponent();
        }

        public EvveliaMainFrame EvveliaMainFrm {
            get { return _mainFrame;  }
            set { _mainFrame = value; }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "EvveliaFormBase";
        }
    }
}
