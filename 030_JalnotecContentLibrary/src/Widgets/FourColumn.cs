/*
 * Four-column container widget. Each column width is a required integer with a default of 3, and
 * `TotalColumnSize` adds the four widths together. With the defaults the total is 3+3+3+3=12,
 * which passes `FourColumnValidator`. Widths such as 4, 4, 2 and 1 sum to 11 and fail that check.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.ComponentModel;
    using Jalnotec.ContentLibrary.ContentFields;

    [DisplayName("Container - 4 Column")]
    public class FourColumn : ContentWidget
    {
        protected internal virtual int TotalColumnSize => this.LeftColumnSize + this.LeftCenterColumnSize + this.RightCenterColumnSize + this.RightColumnSize;

        [IntegerContentField(IsRequired = true)]
        public virtual int LeftColumnSize
        {
            get { return this.GetValue("LeftColumnSize", 3); }
            set { this.SetValue("LeftColumnSize", value); }
        }

        [IntegerContentField(IsRequired = true)]
        public virtual int LeftCenterColumnSize
        {
            get { return this.GetValue("LeftCenterColumnSize", 3); }
            set { this.SetValue("LeftCenterColumnSize", value); }
        }

        [IntegerContentField(IsRequired = true)]
        public virtual int RightCenterColumnSize
        {
            get { return this.GetValue("RightCenterColumnSize", 3); }
            set { this.SetValue("RightCenterColumnSize", value); }
        }

        [IntegerContentField(IsRequired = true)]
        public virtual int RightColumnSize
        {
            get { return this.GetValue("RightColumnSize", 3); }
            set { this.SetValue("RightColumnSize", value); }
        }
    }
}
