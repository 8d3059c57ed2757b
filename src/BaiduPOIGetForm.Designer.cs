namespace SDApp.UI.TOOL
{
    partial class BaiduPOIGetForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaiduPOIGetForm));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule5 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule6 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule7 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.formAssistant1 = new DevExpress.XtraBars.FormAssistant();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_help = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.param02_poiTypeCode = new DevExpress.XtraEditors.ButtonEdit();
            this.param02_poiType = new DevExpress.XtraEditors.TextEdit();
            this.param06_addToView = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btn_filePathBrowser = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.param01_excelPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btn_defaultExtent = new DevExpress.XtraEditors.SimpleButton();
            this.param03_rightY = new DevExpress.XtraEditors.TextEdit();
            this.param03_rightX = new DevExpress.XtraEditors.TextEdit();
            this.param03_leftX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.param03_leftY = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param02_poiTypeCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param02_poiType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param06_addToView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param01_excelPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param03_rightY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param03_rightX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param03_leftX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param03_leftY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl3.Controls.Add(this.progressBarControl1);
            this.panelControl3.Location = new System.Drawing.Point(12, 333);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(610, 55);
            this.panelControl3.TabIndex = 10;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(6, 17);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.ShowProgressInTaskBar = true;
            this.progressBarControl1.Size = new System.Drawing.Size(527, 18);
            this.progressBarControl1.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.Controls.Add(this.btn_help);
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.panelControl2.Controls.Add(this.btn_cancel);
            this.panelControl2.Controls.Add(this.btn_ok);
            this.panelControl2.Location = new System.Drawing.Point(12, 394);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(610, 41);
            this.panelControl2.TabIndex = 9;
            // 
            // btn_help
            // 
            this.btn_help.Image = ((System.Drawing.Image)(resources.GetObject("btn_help.Image")));
            this.btn_help.Location = new System.Drawing.Point(513, 11);
            this.btn_help.Name = "btn_help";
            this.btn_help.Size = new System.Drawing.Size(75, 23);
            this.btn_help.TabIndex = 13;
            this.btn_help.Text = "帮助";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(418, 11);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 12;
            this.simpleButton1.Text = "关闭";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_cancel.Image")));
            this.btn_cancel.Location = new System.Drawing.Point(325, 11);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.Location = new System.Drawing.Point(231, 11);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelControl1.Controls.Add(this.param02_poiTypeCode);
            this.panelControl1.Controls.Add(this.param02_poiType);
            this.panelControl1.Controls.Add(this.param06_addToView);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.btn_filePathBrowser);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.param01_excelPath);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Location = new System.Drawing.Point(12, 12);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(610, 315);
            this.panelControl1.TabIndex = 8;
            // 
            // param02_poiTypeCode
            // 
            this.param02_poiTypeCode.Location = new System.Drawing.Point(293, 88);
            this.param02_poiTypeCode.Name = "param02_poiTypeCode";
            this.param02_poiTypeCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.param02_poiTypeCode.Size = new System.Drawing.Size(240, 20);
            this.param02_poiTypeCode.TabIndex = 4;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "请输入一个合法的参数！";
            this.dxValidationProvider1.SetValidationRule(this.param02_poiTypeCode, conditionValidationRule1);
            this.param02_poiTypeCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.param02_poiTypeCode_ButtonClick);
            // 
            // param02_poiType
            // 
            this.param02_poiType.Location = new System.Drawing.Point(15, 88);
            this.param02_poiType.Name = "param02_poiType";
            this.param02_poiType.Size = new System.Drawing.Size(235, 20);
            this.param02_poiType.TabIndex = 3;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "请输入一个合法的参数！";
            this.dxValidationProvider1.SetValidationRule(this.param02_poiType, conditionValidationRule2);
            // 
            // param06_addToView
            // 
            this.param06_addToView.EditValue = true;
            this.param06_addToView.Location = new System.Drawing.Point(6, 291);
            this.param06_addToView.Name = "param06_addToView";
            this.param06_addToView.Properties.Caption = "关闭后添加至显示";
            this.param06_addToView.Size = new System.Drawing.Size(168, 19);
            this.param06_addToView.TabIndex = 111;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(293, 68);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(56, 14);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "POI类型：";
            // 
            // btn_filePathBrowser
            // 
            this.btn_filePathBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_filePathBrowser.Image = ((System.Drawing.Image)(resources.GetObject("btn_filePathBrowser.Image")));
            this.btn_filePathBrowser.Location = new System.Drawing.Point(539, 41);
            this.btn_filePathBrowser.Name = "btn_filePathBrowser";
            this.btn_filePathBrowser.Size = new System.Drawing.Size(66, 23);
            this.btn_filePathBrowser.TabIndex = 2;
            this.btn_filePathBrowser.Text = "浏览";
            this.btn_filePathBrowser.Click += new System.EventHandler(this.btn_filePathBrowser_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(68, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "POI关键字：";
            // 
            // param01_excelPath
            // 
            this.param01_excelPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.param01_excelPath.Location = new System.Drawing.Point(15, 42);
            this.param01_excelPath.Name = "param01_excelPath";
            this.param01_excelPath.Size = new System.Drawing.Size(518, 20);
            this.param01_excelPath.TabIndex = 0;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "请输入一个合法的excel文件路径！";
            this.dxValidationProvider1.SetValidationRule(this.param01_excelPath, conditionValidationRule3);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(118, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "EXCEL表格输出路径：";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btn_defaultExtent);
            this.panelControl4.Controls.Add(this.param03_rightY);
            this.panelControl4.Controls.Add(this.param03_rightX);
            this.panelControl4.Controls.Add(this.param03_leftX);
            this.panelControl4.Controls.Add(this.labelControl5);
            this.panelControl4.Controls.Add(this.param03_leftY);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Location = new System.Drawing.Point(6, 122);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(599, 163);
            this.panelControl4.TabIndex = 7;
            // 
            // btn_defaultExtent
            // 
            this.btn_defaultExtent.Image = ((System.Drawing.Image)(resources.GetObject("btn_defaultExtent.Image")));
            this.btn_defaultExtent.Location = new System.Drawing.Point(411, 123);
            this.btn_defaultExtent.Name = "btn_defaultExtent";
            this.btn_defaultExtent.Size = new System.Drawing.Size(116, 23);
            this.btn_defaultExtent.TabIndex = 9;
            this.btn_defaultExtent.Text = "导入默认范围";
            this.btn_defaultExtent.Click += new System.EventHandler(this.btn_defaultExtent_Click);
            // 
            // param03_rightY
            // 
            this.param03_rightY.EditValue = "32.08";
            this.param03_rightY.Location = new System.Drawing.Point(296, 84);
            this.param03_rightY.Name = "param03_rightY";
            this.param03_rightY.Size = new System.Drawing.Size(231, 20);
            this.param03_rightY.TabIndex = 8;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "请输入一个合法的参数！";
            this.dxValidationProvider1.SetValidationRule(this.param03_rightY, conditionValidationRule4);
            // 
            // param03_rightX
            // 
            this.param03_rightX.EditValue = "118.86";
            this.param03_rightX.Location = new System.Drawing.Point(8, 84);
            this.param03_rightX.Name = "param03_rightX";
            this.param03_rightX.Size = new System.Drawing.Size(236, 20);
            this.param03_rightX.TabIndex = 7;
            conditionValidationRule5.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule5.ErrorText = "请输入一个合法的参数！";
            this.dxValidationProvider1.SetValidationRule(this.param03_rightX, conditionValidationRule5);
            // 
            // param03_leftX
            // 
            this.param03_leftX.EditValue = "118.74";
            this.param03_leftX.Location = new System.Drawing.Point(8, 38);
            this.param03_leftX.Name = "param03_leftX";
            this.param03_leftX.Size = new System.Drawing.Size(236, 20);
            this.param03_leftX.TabIndex = 5;
            conditionValidationRule6.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule6.ErrorText = "请输入一个合法的参数！";
            this.dxValidationProvider1.SetValidationRule(this.param03_leftX, conditionValidationRule6);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(296, 64);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 14);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "右下角纬度：";
            // 
            // param03_leftY
            // 
            this.param03_leftY.EditValue = "32.00";
            this.param03_leftY.Location = new System.Drawing.Point(296, 38);
            this.param03_leftY.Name = "param03_leftY";
            this.param03_leftY.Size = new System.Drawing.Size(231, 20);
            this.param03_leftY.TabIndex = 6;
            conditionValidationRule7.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule7.ErrorText = "请输入一个合法的参数！";
            this.dxValidationProvider1.SetValidationRule(this.param03_leftY, conditionValidationRule7);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 64);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "右下角经度：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "左上角经度：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(296, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(72, 14);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "左上角纬度：";
            // 
            // BaiduPOIGetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 447);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaiduPOIGetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "百度地图poi采集工具";
            this.Load += new System.EventHandler(this.BaiduPOIGetForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaiduPOIGetForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param02_poiTypeCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param02_poiType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param06_addToView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param01_excelPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param03_rightY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param03_rightX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param03_leftX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.param03_leftY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.FormAssistant formAssistant1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btn_help;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit param06_addToView;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btn_filePathBrowser;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit param01_excelPath;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit param03_rightY;
        private DevExpress.XtraEditors.TextEdit param03_leftY;
        private DevExpress.XtraEditors.TextEdit param03_leftX;
        private DevExpress.XtraEditors.TextEdit param03_rightX;
        private DevExpress.XtraEditors.ButtonEdit param02_poiTypeCode;
        private DevExpress.XtraEditors.TextEdit param02_poiType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btn_defaultExtent;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
    }
}
