/*
 * Checks PageModel's contextual ids and its merging of another page. A contextual id built from a
 * language, a device type and a persona must parse back into a ContentContextModel that prints the
 * same text, and an id with too few parts must throw. UpdateFrom must take the other page's widget
 * list and order and keep only the requested language's values. It must also drop widgets that
 * have no value in that language.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Spire.Models;
    using Xunit;

    public class SpirePageModelTests
    {
        /// <summary>
        /// A fresh id per run; only identity matters.
        /// </summary>
        private static readonly Guid English = Guid.NewGuid();

        private static readonly Guid French = Guid.NewGuid();

        private static WidgetModel Widget(Guid id, Guid language, string text) => new WidgetModel
        {
            Id = id,
            TranslatableFields = { ["Text"] = new Dictionary<Guid, object> { [language] = text } },
        };

        [Fact]
        public void ContextualId_RoundTripsThroughTheContentContext_AndABadIdThrows()
        {
            var persona = Guid.NewGuid();
            var id = PageModel.GetContextualId(English, DeviceType.Phone, persona);

            var context = ContentContextModel.FromString(id);

            Assert.Equal((English, "Phone", persona), (context.LanguageId.Value, context.DeviceType, context.PersonaId.Value));
            Assert.Equal(id, context.ToString());
            // A language and a device without a persona has too few parts.
            Assert.Throws<ArgumentException>(() => PageModel.SplitContextualId(English + "|Phone"));
        }

        [Fact]
        public void UpdateFrom_MergesTheOtherPage_ForTheRequestedLanguageOnly()
        {
            Guid kept = Guid.NewGuid(), dropped = Guid.NewGuid(), added = Guid.NewGuid(), otherLanguage = Guid.NewGuid();
            var page = new PageModel { Widgets = { Widget(dropped, English, "old"), Widget(kept, English, "before") } };
            var other = new PageModel
            {
                TranslatableFields = { ["Title"] = new Dictionary<Guid, object> { [English] = "Home", [French] = "Accueil" } },
                Widgets = { Widget(added, English, "new"), Widget(otherLanguage, French, "nouveau"), Widget(kept, English, "after") },
            };

            // Only English is requested.
            page.UpdateFrom(other, new[] { new ContentContextModel { LanguageId = English } });

            // The result follows the other page's order. "dropped" is absent there, and the
            // French-only widget has no English text.
            Assert.Equal(new[] { added, kept }, page.Widgets.Select(o => o.Id));
            // The kept widget takes the other page's English text.
            Assert.Equal("after", page.Widgets[1].TranslatableFields["Text"][English]);
            // Only the English title comes over; the French value is not merged.
            Assert.Equal(new[] { English }, page.TranslatableFields["Title"].Keys);
        }
    }
}
