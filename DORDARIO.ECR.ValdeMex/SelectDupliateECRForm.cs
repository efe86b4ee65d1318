/*
 * Lets the user pick one register out of several of the same model. The caller fills ecrInfoList
 * before showing the dialog; Load lists each entry as store name, separator and model name, and
 * preselects the one remembered for that model. OK stores the chosen entry in selectEcrInfo and
 * remembers its store number for the next time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORDARIO.ECR.ValdeMex
{
    /// <summary>
    /// 同一機種のレジスターが複数ある場合に、登録するレジスターを一つ選択する画面
    /// </summary>
    public partial class SelectDupliateECRForm : Form
    {
        public List<EvveliaMainFrame.ECRInfo> ecrInfoList;     //選択対象のレジスター一覧
        public EvveliaMainFrame.ECRInfo selectEcrInfo;          //選択したレジスター

        public SelectDupliateECRForm()
        {
            InitializeComponent();
        }

        //表示される時発生して、レジスター一覧を表示し、前回選択したレジスターを選択する。
        private void SelectDupliateECRForm_Load(object sender, EventArgs e)
        {
            string separateSign = EvveliaResourceMgr.GetResString("SeparateSign");
            // The remembered number is looked up by the first entry's model ident, so every entry
            // is expected to share one model; an empty list throws here.
            int selectEcrNo = RegisterInfomation.GetECRNoOfECRType(this.ecrInfoList[0].machineIdentName);
            this.listBoxECR.SelectedIndex = -1;
            foreach (EvveliaMainFrame.ECRInfo info in this.ecrInfoList)
            {
                int index = this.listBoxECR.Items.Add(info.storeName + separateSign + info.machineViewName);
                if (info.storeNo == selectEcrNo)
                {
                    this.listBoxECR.SelectedIndex = index;
                }
            }
            // If no entry matched the remembered number, the first entry is selected, so OK's
            // index lookup always has a valid row.
            if (this.listBoxECR.SelectedIndex < 0)
            {
                this.listBoxECR.SelectedIndex = 0;
            }
        }

        //[OK]クリック。選択したレジスターを記憶する。
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // List rows were added in ecrInfoList order, so the row index is also the list index.
            this.selectEcrInfo = this.ecrInfoList[this.listBoxECR.SelectedIndex];
            RegisterInfomation.SetECRNoOfECRType(this.selectEcrInfo.machineIdentName, this.selectEcrInfo.storeNo);
            this.DialogResult = DialogResult.OK;
        }
    }
}
