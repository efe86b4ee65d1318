/*
 * Shows register data that the caller puts into public fields before the dialog opens, copying it
 * into labels when the form loads. Tax types become localized text through a resource lookup, and
 * rates become four-decimal text. The skip-next-time check box takes its state from
 * RegisterInfomation on load and writes it back at every toggle, so the saved choice holds whether
 * the user presses OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex
{
    public partial class RegisterSettingForm : Form
    {
        /// <summary>
        /// These fields are read only in the Load handler, so values set after the dialog has
        /// loaded are not shown.
        /// </summary>
        public string registerName;     //レジスター名
        public string machineType;      //機種名
        public uint dwTaxRate1;         //税率1
        public uint dwTaxRate2;         //税率2
        public uint dwTaxRate3;         //税率3
        public uint dwTaxRate4;         //税率4
        public uint dwTaxType1;         //税タイプ1
        public uint dwTaxType2;         //税タイプ2
        public uint dwTaxType3;         //税タイプ3
        public uint dwTaxType4;         //税タイプ4

        public RegisterSettingForm()
        {
            InitializeComponent();
        }

        //[次回からこの画面を表示しない]クリック。
        private void checkBoxNextShowWnd_CheckedChanged(object sender, EventArgs e)
        {
            bool bCheck = this.checkBoxNextShowWnd.Checked;

            RegisterInfomation.SetNextShowWnd(bCheck);
        }

        //税タイプのラベルを文字列に変換してReturn。
        private string GetTaxTypeString(uint taxType)
        {
            //レスリソ読み込み
            string taxTypeStr = EvveliaResourceMgr.GetResString("NoneSetting");

            // Only 0x02 and 0x03 have their own text; any other value, 0 included, keeps the
            // NoneSetting string.
            switch (taxType){
                case 0x02:
                    taxTypeStr = EvveliaResourceMgr.GetResString("TaxExcluded");
                    break;
                case 0x03:
                    taxTypeStr = EvveliaResourceMgr.GetResString("TaxIncluded");
                    break;
                default:
                    break;
            }
            return taxTypeStr;
        }

        //表示される時発生して、税率を読み込んで画面に表示する。
        private void RegisterSettingForm_Load(object sender, EventArgs e)
        {
            //レスリソ読み込み
            string taxRateSymbol = " " + EvveliaResourceMgr.GetResString("TaxRateSymbol");

            //情報ビューに表示
            this.labelRegisterName.Text = this.registerName;
            this.labelMachineType.Text  = this.machineType;
            // A stored 85000 shows as "8.5000" followed by the symbol.
            this.labelTaxPercent1.Text  = string.Format("{0:N4}", this.dwTaxRate1 / 10000.0) + taxRateSymbol;
            this.labelTaxPercent2.Text  = string.Format("{0:N4}", this.dwTaxRate2 / 10000.0) + taxRateSymbol;
            this.labelTaxPercent3.Text  = string.Format("{0:N4}", this.dwTaxRate3 / 10000.0) + taxRateSymbol;
            this.labelTaxPercent4.Text  = string.Format("{0:N4}", this.dwTaxRate4 / 10000.0) + taxRateSymbol;
            this.labelTaxType1.Text     = GetTaxTypeString(this.dwTaxType1);
            this.labelTaxType2.Text     = GetTaxTypeString(this.dwTaxType2);
            this.labelTaxType3.Text     = GetTaxTypeString(this.dwTaxType3);
            this.labelTaxType4.Text     = GetTaxTypeString(this.dwTaxType4);

            //「次回からこの画面を表示しない。」チェック
            bool bCheck = RegisterInfomation.GetNextShowWnd();
            
            // If the saved value is true, this assignment raises CheckedChanged, which writes the
            // same value back.
            this.checkBoxNextShowWnd.Checked =bCheck;
        }
    }
}
