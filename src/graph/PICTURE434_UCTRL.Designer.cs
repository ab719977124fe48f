namespace graph
{
    partial class PICTURE434_UCTRL
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PICTURE434_UCTRL
            // 
            this.Name = "PICTURE434_UCTRL";
            this.ResumeLayout(false);
        }
    }
}
