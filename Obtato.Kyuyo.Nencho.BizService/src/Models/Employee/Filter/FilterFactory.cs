/*
 * Creates filter instances for the filtering framework from a requested filter type. Create
 * compares the type for exact equality against a fixed chain of filter classes and returns a new
 * instance on each call. Only two filters take constructor arguments: EnteredThisYearFilter
 * receives the year read from the common master when Create runs, and FusenFilter receives the
 * label filter collection held by this factory. Any other type, including a subclass of a listed
 * filter, ends in an Exception with the message "Undefined Type".
 */
using System;
using Obtato.Kyuyo.Util.Collections;
using Obtato.Kyuyo.Util.Filtering.Model;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    public class FilterFactory : IFilterFactory
    {
        /// <summary>
        /// Passed to each FusenFilter this factory creates; stored as given, with no null check.
        /// </summary>
        LabelFilterModelCollection _labelFilterModelCollection = null;
        /// <summary>
        /// Used only to read NenchoYear when an EnteredThisYearFilter is created.
        /// </summary>
        CommonMasterModel _commonMaster = null;

        public FilterFactory(LabelFilterModelCollection labelFilterModelCollection, CommonMasterModel commonMaster)
        {
            _labelFilterModelCollection = labelFilterModelCollection;
            _commonMaster = commonMaster;
        }

        /// <summary>
        /// Virtual, so a derived factory can handle further types and fall back to this chain.
        /// Every matched branch returns a fresh object; no instance is cached or shared between
        /// calls.
        /// </summary>
        public virtual IFilter Create(Type type)
        {
            if (type == typeof(DepartmentFilter))
            {
                return new DepartmentFilter();
            }
            else if (type == typeof(EmployeeKindFilter))
            {
                return new EmployeeKindFilter();
            }
            else if (type == typeof(EnteredThisYearFilter))
            {
                return new EnteredThisYearFilter(_commonMaster.NenchoYear);
            }
            else if (type == typeof(FusenFilter))
            {
                return new FusenFilter(_labelFilterModelCollection);
            }
            else if (type == typeof(FuyoStatusFilter))
            {
                return new FuyoStatusFilter();
            }
            else if (type == typeof(HavingWithheldTaxFilter))
            {
                return new HavingWithheldTaxFilter();
            }
            else if (type == typeof(HokenryoKojoStatusFilter))
            {
                return new HokenryoKojoStatusFilter();
            }
            else if (type == typeof(HaigushaKojoStatusFilter))
            {
                return new HaigushaKojoStatusFilter();
            }
            else if (type == typeof(JutakuLoanStatusFilter))
            {
                return new JutakuLoanStatusFilter();
            }
            else if (type == typeof(NenchoTargetFilter))
            {
                return new NenchoTargetFilter();
            }
            else if (type == typeof(PaymentTypeFilter))
            {
                return new PaymentTypeFilter();
            }
            else if (type == typeof(SeisanStatusFilter))
            {
                return new SeisanStatusFilter();
            }
            else if (type == typeof(SimeGroupFilter))
            {
                return new SimeGroupFilter();
            }
            else if (type == typeof(SubmitDestinationFilter))
            {
                return new SubmitDestinationFilter();
            }
            else if (type == typeof(SubmitGensenChoshuhyoFilter))
            {
                return new SubmitGensenChoshuhyoFilter();
            }
            else if (type == typeof(TaxCalculationStatusFilter))
            {
                return new TaxCalculationStatusFilter();
            }
            else if (type == typeof(TaxKindFilter))
            {
                return new TaxKindFilter();
            }
            else if (type == typeof(ZenshokuStatusFilter))
            {
                return new ZenshokuStatusFilter();
            }
            else if (type == typeof(WorkingStatusFilter))
            {
                return new WorkingStatusFilter();
            }
            else
            {
                // Also reached for a null type, since null equals none of the typeof values.
                throw new Exception("Undefined Type");
            }
        }
    }
}
