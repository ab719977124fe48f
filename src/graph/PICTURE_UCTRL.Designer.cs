namespace graph
{
    partial class PICTURE_UCTRL
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PICTURE_UCTRL
            // 
            this.Name = "PICTURE_UCTRL";
            this.ResumeLayout(false);
        }
    }
}
