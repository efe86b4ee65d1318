using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex
{
    partial class RegisterSettingForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelRegisterName;
        private System.Windows.Forms.Label labelMachineType;
        private System.Windows.Forms.GroupBox groupBoxTaxSetting;
        private System.Windows.Forms.Label labelTaxType1;
        private System.Windows.Forms.Label labelTaxPercent1;
        private System.Windows.Forms.Label labelTaxTitle1;
        private System.Windows.Forms.Label labelTaxType2;
        private System.Windows.Forms.Label labelTaxPercent2;
        private System.Windows.Forms.Label labelTaxTitle2;
        private System.Windows.Forms.Label labelTaxType4;
        private System.Windows.Forms.Label labelTaxPercent4;
        private System.Windows.Forms.Label labelTaxTitle4;
        private System.Windows.Forms.Label labelTaxType3;
        private System.Windows.Forms.Label labelTaxPercent3;
        private System.Windows.Forms.Label labelTaxTitle3;
        private System.Windows.Forms.Label labelExplain1;
        private System.Windows.Forms.CheckBox checkBoxNextShowWnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelRegisterName = new System.Windows.Forms.Label();
            this.labelMachineType = new System.Windows.Forms.Label();
            this.groupBoxTaxSetting = new System.Windows.Forms.GroupBox();
            this.labelTaxType4 = new System.Windows.Forms.Label();
            this.labelTaxPercent4 = new System.Windows.Forms.Label();
            this.labelTaxTitle4 = new System.Windows.Forms.Label();
            this.labelTaxType3 = new System.Windows.Forms.Label();
            this.labelTaxPercent3 = new System.Windows.Forms.Label();
            this.labelTaxTitle3 = new System.Windows.Forms.Label();
            this.labelTaxType2 = new System.Windows.Forms.Label();
            this.labelTaxPercent2 = new System.Windows.Forms.Label();
            this.labelTaxTitle2 = new System.Windows.Forms.Label();
            this.labelTaxType1 = new System.Windows.Forms.Label();
            this.labelTaxPercent1 = new System.Windows.Forms.Label();
            this.labelExplain1 = new System.Windows.Forms.Label();
            this.labelTaxTitle1 = new System.Windows.Forms.Label();
            this.checkBoxNextShowWnd = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxTaxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(34, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "機種名：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(34, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "レジスター名：";
            // 
            // labelRegisterName
            // 
            this.labelRegisterName.Location = new System.Drawing.Point(140, 39);
            this.labelRegisterName.Name = "labelRegisterName";
            this.labelRegisterName.Size = new System.Drawing.Size(326, 17);
            this.labelRegisterName.TabIndex = 3;
            this.labelRegisterName.Text = "レジスター名";
            // 
            // labelMachineType
            // 
            this.labelMachineType.Location = new System.Drawing.Point(140, 18);
            this.labelMachineType.Name = "labelMachineType";
            this.labelMachineType.Size = new System.Drawing.Size(326, 19);
            this.labelMachineType.TabIndex = 2;
            this.labelMachineType.Text = "機種名";
            // 
            // groupBoxTaxSetting
            // 
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxType4);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxPercent4);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxTitle4);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxType3);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxPercent3);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxTitle3);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxType2);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxPercent2);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxTitle2);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxType1);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxPercent1);
            this.groupBoxTaxSetting.Controls.Add(this.labelExplain1);
            this.groupBoxTaxSetting.Controls.Add(this.labelTaxTitle1);
            this.groupBoxTaxSetting.Location = new System.Drawing.Point(21, 69);
            this.groupBoxTaxSetting.Name = "groupBoxTaxSetting";
            this.groupBoxTaxSetting.Size = new System.Drawing.Size(438, 163);
            this.groupBoxTaxSetting.TabIndex = 4;
            this.groupBoxTaxSetting.TabStop = false;
            this.groupBoxTaxSetting.Text = "消費税率の設定";
            // 
            // labelTaxType4
            // 
            this.labelTaxType4.Location = new System.Drawing.Point(232, 91);
            this.labelTaxType4.Name = "labelTaxType4";
            this.labelTaxType4.Size = new System.Drawing.Size(73, 19);
            this.labelTaxType4.TabIndex = 11;
            this.labelTaxType4.Text = "税タイプ";
            // 
            // labelTaxPercent4
            // 
            this.labelTaxPercent4.Location = new System.Drawing.Point(138, 91);
            this.labelTaxPercent4.Name = "labelTaxPercent4";
            this.labelTaxPercent4.Size = new System.Drawing.Size(76, 19);
            this.labelTaxPercent4.TabIndex = 7;
            this.labelTaxPercent4.Text = "税率";
            this.labelTaxPercent4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTaxTitle4
            // 
            this.labelTaxTitle4.Location = new System.Drawing.Point(58, 91);
            this.labelTaxTitle4.Name = "labelTaxTitle4";
            this.labelTaxTitle4.Size = new System.Drawing.Size(57, 19);
            this.labelTaxTitle4.TabIndex = 3;
            this.labelTaxTitle4.Text = "税４";
            // 
            // labelTaxType3
            // 
            this.labelTaxType3.Location = new System.Drawing.Point(232, 68);
            this.labelTaxType3.Name = "labelTaxType3";
            this.labelTaxType3.Size = new System.Drawing.Size(73, 19);
            this.labelTaxType3.TabIndex = 10;
            this.labelTaxType3.Text = "税タイプ";
            // 
            // labelTaxPercent3
            // 
            this.labelTaxPercent3.Location = new System.Drawing.Point(138, 68);
            this.labelTaxPercent3.Name = "labelTaxPercent3";
            this.labelTaxPercent3.Size = new System.Drawing.Size(76, 19);
            this.labelTaxPercent3.TabIndex = 6;
            this.labelTaxPercent3.Text = "税率";
            this.labelTaxPercent3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTaxTitle3
            // 
            this.labelTaxTitle3.Location = new System.Drawing.Point(58, 68);
            this.labelTaxTitle3.Name = "labelTaxTitle3";
            this.labelTaxTitle3.Size = new System.Drawing.Size(57, 19);
            this.labelTaxTitle3.TabIndex = 2;
            this.labelTaxTitle3.Text = "税３";
            // 
            // labelTaxType2
            // 
            this.labelTaxType2.Location = new System.Drawing.Point(232, 46);
            this.labelTaxType2.Name = "labelTaxType2";
            this.labelTaxType2.Size = new System.Drawing.Size(73, 19);
            this.labelTaxType2.TabIndex = 9;
            this.labelTaxType2.Text = "税タイプ";
            // 
            // labelTaxPercent2
            // 
            this.labelTaxPercent2.Location = new System.Drawing.Point(138, 46);
            this.labelTaxPercent2.Name = "labelTaxPercent2";
            this.labelTaxPercent2.Size = new System.Drawing.Size(76, 19);
            this.labelTaxPercent2.TabIndex = 5;
            this.labelTaxPercent2.Text = "税率";
            this.labelTaxPercent2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTaxTitle2
            // 
            this.labelTaxTitle2.Location = new System.Drawing.Point(58, 46);
            this.labelTaxTitle2.Name = "labelTaxTitle2";
            this.labelTaxTitle2.Size = new System.Drawing.Size(57, 19);
            this.labelTaxTitle2.TabIndex = 1;
            this.labelTaxTitle2.Text = "税２";
            // 
            // labelTaxType1
            // 
            this.labelTaxType1.Location = new System.Drawing.Point(232, 23);
            this.labelTaxType1.Name = "labelTaxType1";
            this.labelTaxType1.Size = new System.Drawing.Size(73, 19);
            this.labelTaxType1.TabIndex = 8;
            this.labelTaxType1.Text = "税タイプ";
            // 
            // labelTaxPercent1
            // 
            this.labelTaxPercent1.Location = new System.Drawing.Point(138, 23);
            this.labelTaxPercent1.Name = "labelTaxPercent1";
            this.labelTaxPercent1.Size = new System.Drawing.Size(76, 19);
            this.labelTaxPercent1.TabIndex = 4;
            this.labelTaxPercent1.Text = "税率";
            this.labelTaxPercent1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelExplain1
            // 
            this.labelExplain1.Location = new System.Drawing.Point(31, 112);
            this.labelExplain1.Name = "labelExplain1";
            this.labelExplain1.Size = new System.Drawing.Size(394, 44);
            this.labelExplain1.TabIndex = 12;
            this.labelExplain1.Text = "消費税率が精算した時のレジスターと違う時はキャンセルして、\r\nSDカード内の設定ファイルを合わせてから、再度登録を行なって下さい。";
            this.labelExplain1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTaxTitle1
            // 
            this.labelTaxTitle1.Location = new System.Drawing.Point(58, 23);
            this.labelTaxTitle1.Name = "labelTaxTitle1";
            this.labelTaxTitle1.Size = new System.Drawing.Size(57, 19);
            this.labelTaxTitle1.TabIndex = 0;
            this.labelTaxTitle1.Text = "税１";
            // 
            // checkBoxNextShowWnd
            // 
            this.checkBoxNextShowWnd.Location = new System.Drawing.Point(47, 239);
            this.checkBoxNextShowWnd.Name = "checkBoxNextShowWnd";
            this.checkBoxNextShowWnd.Size = new System.Drawing.Size(425, 26);
            this.checkBoxNextShowWnd.TabIndex = 5;
            this.checkBoxNextShowWnd.Text = "次回からこの画面を表示しない。";
            this.checkBoxNextShowWnd.UseVisualStyleBackColor = true;
            this.checkBoxNextShowWnd.CheckedChanged += new System.EventHandler(this.checkBoxNextShowWnd_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(45, 268);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(427, 32);
            this.label3.TabIndex = 6;
            this.label3.Text = "レジスターの設定ファイルが変わっている場合は、この指定に関わらず必ず表示します。";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(112, 305);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 32);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(255, 305);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 32);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // RegisterSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 353);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxNextShowWnd);
            this.Controls.Add(this.groupBoxTaxSetting);
            this.Controls.Add(this.labelRegisterName);
            this.Controls.Add(this.labelMachineType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "消費税設定の確認";
            this.Load += new System.EventHandler(this.RegisterSettingForm_Load);
            this.groupBoxTaxSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
