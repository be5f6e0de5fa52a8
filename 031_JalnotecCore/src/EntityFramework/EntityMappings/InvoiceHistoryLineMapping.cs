/*
 * Maps invoice history, order history, order line, job definition, message and tax rate entities
 * to the database through Entity Framework's fluent ModelConfiguration API. Each class is a sealed
 * configuration for one entity type, and its constructor records settings that are read when the
 * model is built, so a change here changes the schema the code expects. Tax and VAT rates get
 * precision 18, scale 4, and every other configured decimal gets precision 18, scale 5. The
 * relationships set optional foreign keys, a self-reference among job definitions, a many-to-many
 * link through a named table, and one-to-zero-or-one children keyed by their order line's id.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    /// <summary>
    /// Sets column precision for invoice history lines; it declares no relationships of its own.
    /// </summary>
    public sealed class InvoiceHistoryLineMapping : EntityBaseTypeConfiguration<InvoiceHistoryLine>
    {
        public InvoiceHistoryLineMapping()
        {
            // HasPrecision exists only for decimal properties, so LineNumber and ReleaseNumber are
            // decimals. Like the amounts, they allow 13 digits before the point and 5 after, so
            // the largest value is 9999999999999.99999.
            base.Property(e => e.LineNumber).HasPrecision(18, 5);
            base.Property(e => e.ReleaseNumber).HasPrecision(18, 5);
            base.Property(e => e.QtyInvoiced).HasPrecision(18, 5);
            base.Property(e => e.UnitPrice).HasPrecision(18, 5);
            base.Property(e => e.DiscountPercent).HasPrecision(18, 5);
            base.Property(e => e.DiscountAmount).HasPrecision(18, 5);
            base.Property(e => e.LineTotal).HasPrecision(18, 5);
            // The rate keeps one decimal place fewer than the amounts, so 8.25 or 0.0825 is stored
            // exactly, but a five-place rate such as 0.08125 cannot be held without losing its
            // last digit.
            base.Property(e => e.TaxRate).HasPrecision(18, 4);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
            base.Property(e => e.NetPriceWithVat).HasPrecision(18, 5);
            base.Property(e => e.UnitPriceWithVat).HasPrecision(18, 5);
        }
    }

    /// <summary>
    /// Invoice header totals use the same scale 5 as the line amounts, so a header value can be
    /// compared with the sum of its lines without a mismatch in scale.
    /// </summary>
    public sealed class InvoiceHistoryMapping : EntityBaseTypeConfiguration<InvoiceHistory>
    {
        public InvoiceHistoryMapping()
        {
            base.Property(e => e.ProductTotal).HasPrecision(18, 5);
            base.Property(e => e.DiscountAmount).HasPrecision(18, 5);
            base.Property(e => e.ShippingAndHandling).HasPrecision(18, 5);
            base.Property(e => e.OtherCharges).HasPrecision(18, 5);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
            base.Property(e => e.InvoiceTotal).HasPrecision(18, 5);
            base.Property(e => e.CurrentBalance).HasPrecision(18, 5);
            base.Property(e => e.ShippingVatAmount).HasPrecision(18, 5);
        }
    }

    /// <summary>
    /// Each tax row pairs a scale-4 rate with a scale-5 amount, matching the tax columns on invoice
    /// history lines.
    /// </summary>
    public sealed class InvoiceHistoryTaxMapping : EntityBaseTypeConfiguration<InvoiceHistoryTax>
    {
        public InvoiceHistoryTaxMapping()
        {
            base.Property(e => e.TaxRate).HasPrecision(18, 4);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
        }
    }

    public sealed class JobDefinitionMapping : EntityBaseTypeConfiguration<JobDefinition>
    {
        public JobDefinitionMapping()
        {
            // Self-reference: LinkedJobId holds the id of another JobDefinition, and null means no
            // linked job. WithMany() with no argument lets many jobs point to the same target
            // without adding a collection to that target.
            this.HasOptional<JobDefinition>(e => e.LinkedJob).WithMany().HasForeignKey(e => e.LinkedJobId);
        }
    }

    public sealed class JobDefinitionParameterMapping : EntityBaseTypeConfiguration<JobDefinitionParameter>
    {
        public JobDefinitionParameterMapping()
        {
        }
    }

    public sealed class JobDefinitionStepFieldMapMapping : EntityBaseTypeConfiguration<JobDefinitionStepFieldMap>
    {
        public JobDefinitionStepFieldMapMapping()
        {
        }
    }

    public sealed class JobDefinitionStepMapping : EntityBaseTypeConfiguration<JobDefinitionStep>
    {
        public JobDefinitionStepMapping()
        {
        }
    }

    public sealed class JobDefinitionStepParameterMapping : EntityBaseTypeConfiguration<JobDefinitionStepParameter>
    {
        public JobDefinitionStepParameterMapping()
        {
        }
    }

    public sealed class LanguageMapping : EntityBaseTypeConfiguration<Language>
    {
        public LanguageMapping()
        {
        }
    }

    public sealed class LocalTaxRateMapping : EntityBaseTypeConfiguration<LocalTaxRate>
    {
        public LocalTaxRateMapping()
        {
            base.Property(e => e.TaxRate).HasPrecision(18, 4);
            // Many-to-many between local tax rates and tax exemptions. The join rows come from
            // LocalTaxRateTaxExemptionView, where LocalTaxRateId refers to this entity and
            // TaxExemptionId to the exemption. Swapping the two key names would pair each id with
            // the wrong table.
            base.HasMany(e => e.TaxExemptions).WithMany(e => e.LocalTaxRates).Map(m =>
            {
                m.ToTable("LocalTaxRateTaxExemptionView");
                m.MapLeftKey("LocalTaxRateId");
                m.MapRightKey("TaxExemptionId");
            });
        }
    }

    public sealed class LocalTaxRateTaxExemptionMapping : EntityBaseTypeConfiguration<LocalTaxRateTaxExemption>
    {
        public LocalTaxRateTaxExemptionMapping()
        {
        }
    }

    public sealed class MessageAuditMapping : EntityBaseTypeConfiguration<MessageAudit>
    {
        public MessageAuditMapping()
        {
            // ToUserProfileId is optional, so an audit row may have no target profile. Profiles
            // get no collection of audits because WithMany() takes no navigation.
            this.HasOptional<UserProfile>(e => e.ToUserProfile).WithMany().HasForeignKey(e => e.ToUserProfileId);
        }
    }

    public sealed class MessageMapping : EntityBaseTypeConfiguration<Jalnotec.Data.Entities.Message>
    {
        public MessageMapping()
        {
        }
    }

    public sealed class MessageStatusMapping : EntityBaseTypeConfiguration<MessageStatus>
    {
        public MessageStatusMapping()
        {
        }
    }

    public sealed class MessageTargetMapping : EntityBaseTypeConfiguration<MessageTarget>
    {
        public MessageTargetMapping()
        {
        }
    }

    public sealed class MobiusThemeMapping : EntityBaseTypeConfiguration<MobiusTheme>
    {
        public MobiusThemeMapping()
        {
        }
    }

    public sealed class NodeMapping : EntityBaseTypeConfiguration<Node>
    {
        public NodeMapping()
        {
        }
    }

    public sealed class OrderHistoryLineMapping : EntityBaseTypeConfiguration<OrderHistoryLine>
    {
        public OrderHistoryLineMapping()
        {
            // As on invoice lines, the line and release numbers here are decimals with scale 5,
            // and the tax rate alone uses scale 4.
            base.Property(e => e.LineNumber).HasPrecision(18, 5);
            base.Property(e => e.ReleaseNumber).HasPrecision(18, 5);
            base.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            base.Property(e => e.QtyShipped).HasPrecision(18, 5);
            base.Property(e => e.InventoryQtyOrdered).HasPrecision(18, 5);
            base.Property(e => e.InventoryQtyShipped).HasPrecision(18, 5);
            base.Property(e => e.UnitNetPrice).HasPrecision(18, 5);
            base.Property(e => e.DiscountPercent).HasPrecision(18, 5);
            base.Property(e => e.UnitDiscountAmount).HasPrecision(18, 5);
            base.Property(e => e.TotalDiscountAmount).HasPrecision(18, 5);
            base.Property(e => e.TotalRegularPrice).HasPrecision(18, 5);
            base.Property(e => e.TotalNetPrice).HasPrecision(18, 5);
            base.Property(e => e.RmaQtyRequested).HasPrecision(18, 5);
            base.Property(e => e.RmaQtyReceived).HasPrecision(18, 5);
            base.Property(e => e.UnitListPrice).HasPrecision(18, 5);
            base.Property(e => e.UnitRegularPrice).HasPrecision(18, 5);
            base.Property(e => e.UnitCost).HasPrecision(18, 5);
            base.Property(e => e.OrderLineOtherCharges).HasPrecision(18, 5);
            base.Property(e => e.TaxRate).HasPrecision(18, 4);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
            base.Property(e => e.NetPriceWithVat).HasPrecision(18, 5);
            base.Property(e => e.UnitPriceWithVat).HasPrecision(18, 5);
        }
    }

    public sealed class OrderHistoryMapping : EntityBaseTypeConfiguration<OrderHistory>
    {
        public OrderHistoryMapping()
        {
            base.Property(e => e.ProductTotal).HasPrecision(18, 5);
            base.Property(e => e.ProductDiscountAmount).HasPrecision(18, 5);
            base.Property(e => e.OrderDiscountAmount).HasPrecision(18, 5);
            base.Property(e => e.ShippingCharges).HasPrecision(18, 5);
            base.Property(e => e.HandlingCharges).HasPrecision(18, 5);
            base.Property(e => e.OtherCharges).HasPrecision(18, 5);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
            base.Property(e => e.OrderTotal).HasPrecision(18, 5);
            // ConversionRate is a rate but still takes scale 5, unlike the tax rates.
            base.Property(e => e.ConversionRate).HasPrecision(18, 5);
            // Optional link to the admin profile: a null ImpersonatedByAdminUserProfileId leaves
            // the relationship unset, and admin profiles get no back-collection.
            this.HasOptional<AdminUserProfile>(e => e.ImpersonatedByAdminUserProfile).WithMany()
                .HasForeignKey(e => e.ImpersonatedByAdminUserProfileId);
            base.Property(e => e.ShippingVatAmount).HasPrecision(18, 5);
            // Optional VmiLocation reference through VmiLocationId, with no collection on the
            // location side.
            this.HasOptional<VmiLocation>(e => e.VmiLocation).WithMany().HasForeignKey(e => e.VmiLocationId);
        }
    }

    public sealed class OrderHistoryPromotionMapping : EntityBaseTypeConfiguration<OrderHistoryPromotion>
    {
        public OrderHistoryPromotionMapping()
        {
            // Promotion amounts use the same scale 5 as the order totals they are taken from.
            base.Property(e => e.Amount).HasPrecision(18, 5);
        }
    }

    public sealed class OrderHistoryTaxMapping : EntityBaseTypeConfiguration<OrderHistoryTax>
    {
        public OrderHistoryTaxMapping()
        {
            base.Property(e => e.TaxRate).HasPrecision(18, 4);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
        }
    }

    public sealed class OrderLineMapping : EntityBaseTypeConfiguration<OrderLine>
    {
        public OrderLineMapping()
        {
            base.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            base.Property(e => e.UnitRegularPrice).HasPrecision(18, 5);
            base.Property(e => e.UnitNetPrice).HasPrecision(18, 5);
            base.Property(e => e.QtyShipped).HasPrecision(18, 5);
            base.Property(e => e.OrderLineOtherCharges).HasPrecision(18, 5);
            base.Property(e => e.TaxAmount).HasPrecision(18, 5);
            base.Property(e => e.TotalRegularPrice).HasPrecision(18, 5);
            base.Property(e => e.TotalNetPrice).HasPrecision(18, 5);
            // One-to-zero-or-one: an OrderLine may have one OrderLineRfq, and an RFQ row needs its
            // order line. In this shape the dependent's key is also its foreign key, which
            // OrderLineRfqMapping sets as OrderLineId.
            this.HasOptional<OrderLineRfq>(e => e.OrderLineRfq).WithRequired(e => e.OrderLine);
            // The VAT detail follows the same one-to-zero-or-one shape, and OrderLineVatMapping
            // keys it by OrderLineId.
            this.HasOptional<OrderLineVat>(e => e.OrderLineVat).WithRequired(e => e.OrderLine);
            // OrderLineId on a CustomerOrderPromotion is nullable, so a promotion row may belong
            // to one order line or to none.
            this.HasMany<CustomerOrderPromotion>(e => e.CustomerOrderPromotions).WithOptional(e => e.OrderLine)
                .HasForeignKey(e => e.OrderLineId);
            base.Property(e => e.NetPriceWithVat).HasPrecision(18, 5);
            base.Property(e => e.UnitPriceWithVat).HasPrecision(18, 5);
            this.HasOptional<OrderLineVat>(e => e.OrderLineVat).WithRequired(e => e.OrderLine);
        }
    }

    public sealed class OrderLineRequisitionMapping : EntityBaseTypeConfiguration<OrderLineRequisition>
    {
        public OrderLineRequisitionMapping()
        {
            // Scale 5 matches order line quantities, so a fractional requested quantity such as
            // 2.5 is stored as given.
            base.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            // OriginalOrderLineId optionally points back to an existing order line. Many
            // requisitions may share that line, and the line gets no collection of them.
            this.HasOptional<OrderLine>(e => e.OriginalOrderLine).WithMany().HasForeignKey(e => e.OriginalOrderLineId);
        }
    }

    public sealed class OrderLineRfqMapping : EntityBaseTypeConfiguration<OrderLineRfq>
    {
        public OrderLineRfqMapping()
        {
            // Eleven numbered break quantities and eleven numbered amounts, plus MaxQty, all use
            // scale 5, so a break such as 2.5 units at 10.12345 is stored exactly.
            base.Property(e => e.BreakQty01).HasPrecision(18, 5);
            base.Property(e => e.BreakQty02).HasPrecision(18, 5);
            base.Property(e => e.BreakQty03).HasPrecision(18, 5);
            base.Property(e => e.BreakQty04).HasPrecision(18, 5);
            base.Property(e => e.BreakQty05).HasPrecision(18, 5);
            base.Property(e => e.BreakQty06).HasPrecision(18, 5);
            base.Property(e => e.BreakQty07).HasPrecision(18, 5);
            base.Property(e => e.BreakQty08).HasPrecision(18, 5);
            base.Property(e => e.BreakQty09).HasPrecision(18, 5);
            base.Property(e => e.BreakQty10).HasPrecision(18, 5);
            base.Property(e => e.BreakQty11).HasPrecision(18, 5);
            base.Property(e => e.Amount01).HasPrecision(18, 5);
            base.Property(e => e.Amount02).HasPrecision(18, 5);
            base.Property(e => e.Amount03).HasPrecision(18, 5);
            base.Property(e => e.Amount04).HasPrecision(18, 5);
            base.Property(e => e.Amount05).HasPrecision(18, 5);
            base.Property(e => e.Amount06).HasPrecision(18, 5);
            base.Property(e => e.Amount07).HasPrecision(18, 5);
            base.Property(e => e.Amount08).HasPrecision(18, 5);
            base.Property(e => e.Amount09).HasPrecision(18, 5);
            base.Property(e => e.Amount10).HasPrecision(18, 5);
            base.Property(e => e.Amount11).HasPrecision(18, 5);
            base.Property(e => e.MaxQty).HasPrecision(18, 5);
            // Keying by OrderLineId instead of a separate id allows at most one RFQ row per order
            // line, and its key equals the line's id, as the relationship in OrderLineMapping
            // requires.
            base.HasKey(e => e.OrderLineId);
        }
    }

    public sealed class OrderLineVatMapping : EntityBaseTypeConfiguration<OrderLineVat>
    {
        public OrderLineVatMapping()
        {
            // The VAT rate uses scale 4 like the tax rates, and the amount uses scale 5.
            base.Property(e => e.VatRate).HasPrecision(18, 4);
            base.Property(e => e.VatAmount).HasPrecision(18, 5);
            // Shares the order line's key, so each order line has at most one VAT row.
            base.HasKey(e => e.OrderLineId);
        }
    }

    public sealed class OrderPromotionCodeMapping : EntityBaseTypeConfiguration<OrderPromotionCode>
    {
        public OrderPromotionCodeMapping()
        {
        }
    }
}
