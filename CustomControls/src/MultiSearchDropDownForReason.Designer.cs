namespace CustomControls
{
    partial class MultiSearchDropDownForReason
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.popupList = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).BeginInit();
            this.popupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // popupList
            this.popupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupList.Location = new System.Drawing.Point(0, 0);
            this.popupList.Name = "popupList";
            this.popupList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.popupList.Properties.PopupControl = this.popupContainerControl;
            this.popupList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.popupList.Size = new System.Drawing.Size(225, 20);
            this.popupList.TabIndex = 2;
            this.popupList.Popup += new System.EventHandler(this.popupList_Popup);
            this.popupList.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupList_ButtonClick);
            this.popupList.EditValueChanged += new System.EventHandler(this.popupList_EditValueChanged);
            this.popupList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.popupList_KeyPress);
            this.popupList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.popupList_KeyUp);
            this.popupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.popupList_MouseDown);
            // popupContainerControl
            this.popupContainerControl.AutoSize = true;
            this.popupContainerControl.Controls.Add(this.gridControl);
            this.popupContainerControl.Location = new System.Drawing.Point(45, 57);
            this.popupContainerControl.Name = "popupContainerControl";
            this.popupContainerControl.Size = new System.Drawing.Size(328, 293);
            this.popupContainerControl.TabIndex = 4;
            // gridControl
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(328, 293);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
            this.gridControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridControl_KeyPress);
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // gridView
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // timer
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // MultiSearchDropDownForReason
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControl);
            this.Controls.Add(this.popupList);
            this.Name = "MultiSearchDropDownForReason";
            this.Size = new System.Drawing.Size(225, 20);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
            this.Leave += new System.EventHandler(this.MultiSearchDropDown_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.popupList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).EndInit();
            this.popupContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl;
        public  DevExpress.XtraEditors.PopupContainerEdit popupList;
        private System.Windows.Forms.Timer timer;
    }
}
