/*
 * Carousel widget settings, each stored as a named content value with a default. Slides change
 * every 10000 ms by default and animate over 500 ms, with a default animation type of "Slide".
 * Bullets, slide numbers and arrows are each shown unless they are turned off. Both speeds are
 * required integer fields.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.ContentLibrary.ContentFields;

    public class Carousel : ContentWidget
    {
        public virtual string AnimationType
        {
            // `AnimationType` has no content field attribute, unlike the other settings here.
            get { return this.GetValue<string>("AnimationType", "Slide"); }
            set { this.SetValue("AnimationType", value); }
        }

        [IntegerContentField(DisplayName = "Timer Speed (ms)", IsRequired = true)]
        public virtual int TimerSpeed
        {
            get { return this.GetValue<int>("TimerSpeed", 10000); }
            set { this.SetValue("TimerSpeed", value); }
        }

        [IntegerContentField(DisplayName = "Animation Speed (ms)", IsRequired = true)]
        public virtual int AnimationSpeed
        {
            get { return this.GetValue<int>("AnimationSpeed", 500); }
            set { this.SetValue("AnimationSpeed", value); }
        }

        /// <summary>
        /// All three display check boxes share sort order 110.
        /// </summary>
        [CheckBoxContentField(DisplayName = "Display Bullets", SortOrder = 110)]
        public virtual bool DisplayBullets
        {
            get { return this.GetValue("DisplayBullets", true); }
            set { this.SetValue("DisplayBullets", value); }
        }

        [CheckBoxContentField(DisplayName = "Display Slide Numbers", SortOrder = 110)]
        public virtual bool DisplaySlideNumbers
        {
            get { return this.GetValue("DisplaySlideNumbers", true); }
            set { this.SetValue("DisplaySlideNumbers", value); }
        }

        [CheckBoxContentField(DisplayName = "Display Arrows", SortOrder = 110)]
        public virtual bool DisplayArrows
        {
            get { return this.GetValue("DisplayArrows", true); }
            set { this.SetValue("DisplayArrows", value); }
        }
    }
}
