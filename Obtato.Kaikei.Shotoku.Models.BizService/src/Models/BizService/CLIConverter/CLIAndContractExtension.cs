/*
 * Converts between adapter-side records and enums and the service-side contract types, in both
 * directions. Records are rebuilt by copying each field into a new object, and KamokuGroup
 * conversion reuses the enum conversions for its type and daiKBN members. Enum conversions are
 * numeric casts, so each pair must keep the same underlying values. Most contract-to-adapter
 * directions first reject the contract's unspecified member with ArgumentOutOfRangeException,
 * while DC_Side and KamokuTaikei cast with no check.
 */
#region Assemblies
using CLI器 = Obtato.Kaikei.Shotoku.Models.BizAdapter;
using CLI = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;
using CLIK = Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoDef;
using CLIRec = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonRec;
#endregion

namespace Obtato.Kaikei.Shotoku.Models.BizService.CLIConverter
{
    using Obtato.Kaikei.Shotoku.Data;
    using ServiceContract = Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// Field-by-field copies between service contracts and adapter records; enum pairs convert by a
    /// cast.
    /// </summary>
    public static class CLIAndContractExtension
    {

        /// <summary>
        /// A null src throws NullReferenceException on the first field read, because an extension
        /// method can be called on a null reference.
        /// </summary>
        public static ServiceContract.FudousanDataContract CLIToContract(
            this CLI器.KessanshoRec.FudosanShotokuRecord src)
        {
            return new ServiceContract.FudousanDataContract()
            {
                bukkenName = src.bukkenName,
                code = src.code,
                end = src.end,
                hoshoAmount = src.hoshoAmount,
                id = src.id,
                isEqualShozaichi = src.isEqualShozaichi,
                jusho = src.jusho,
                kakikaeAmount = src.kakikaeAmount,
                kind = src.kind,
                menseki = src.menseki,
                monthAmount = src.monthAmount,
                name = src.name,
                order = src.order,
                shozaichi = src.shozaichi,
                start = src.start,
                yachinAmount = src.yachinAmount,
                yachinKBN = src.yachinKBN,
                yearAmount = src.yearAmount,
                youto = src.youto
            };
        }

        /// <summary>
        /// Mirror of the copy above; a field added to either type has to be added to both methods,
        /// or it is dropped on a round trip.
        /// </summary>
        public static CLI器.KessanshoRec.FudosanShotokuRecord ContractToCLI(
            this ServiceContract.FudousanDataContract src)
        {
            return new CLI器.KessanshoRec.FudosanShotokuRecord()
            {
                bukkenName = src.bukkenName,
                code = src.code,
                end = src.end,
                hoshoAmount = src.hoshoAmount,
                id = src.id,
                isEqualShozaichi = src.isEqualShozaichi,
                jusho = src.jusho,
                kakikaeAmount = src.kakikaeAmount,
                kind = src.kind,
                menseki = src.menseki,
                monthAmount = src.monthAmount,
                name = src.name,
                order = src.order,
                shozaichi = src.shozaichi,
                start = src.start,
                yachinAmount = src.yachinAmount,
                yachinKBN = src.yachinKBN,
                yearAmount = src.yearAmount,
                youto = src.youto
            };
        }

        /// <summary>
        /// Returns src as the other enum type, which has the same members and values.
        /// </summary>
        public static ServiceContract.DaiKBNType CLIToContract(this CLI.DaiKBNType src) { return (ServiceContract.DaiKBNType)src; }
        /// <summary>
        /// Only the unspecified member is rejected; any other value is cast as is, so a number with
        /// no matching adapter member passes through unchanged.
        /// </summary>
        public static CLI.DaiKBNType ContractToCLI(this ServiceContract.DaiKBNType src)
        {
            if (src == ServiceContract.DaiKBNType.未指定)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return (CLI.DaiKBNType)src;
        }

        public static ServiceContract.KamokuType CLIToContract(this CLI.KamokuType src) { return (ServiceContract.KamokuType)src; }
        /// <summary>
        /// Same rule as DaiKBNType: 未指定 throws and every other value is a plain cast.
        /// </summary>
        public static CLI.KamokuType ContractToCLI(this ServiceContract.KamokuType src)
        {
            if (src == ServiceContract.KamokuType.未指定)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return (CLI.KamokuType)src;
        }

        public static ServiceContract.KamokuGroupContract CLIToContract(this CLIRec.KamokuGroup src)
        {
            // type and daiKBN go through the enum overloads above; the other members are copied
            // directly.
            return new ServiceContract.KamokuGroupContract()
            {
                chuKBN = src.chuKBN,
                daiKBN = CLIToContract(src.daiKBN),
                gokeiKBN = src.gokeiKBN,
                shoKBN = src.shoKBN,
                tokubetsuKBN = src.tokubetsuKBN,
                type = CLIToContract(src.type)
            };
        }

        public static CLIRec.KamokuGroup ContractToCLI(this ServiceContract.KamokuGroupContract src)
        {
            // Arguments are evaluated left to right, so an unspecified type throws before daiKBN
            // is checked; if either one is unspecified, the whole conversion fails.
            return new CLIRec.KamokuGroup(ContractToCLI(src.type),
                ContractToCLI(src.daiKBN),
                src.chuKBN,
                src.shoKBN,
                src.tokubetsuKBN
                );
        }

        /// <summary>
        /// DC_Side converts both ways with no rejected value.
        /// </summary>
        public static ServiceContract.DC_Side CLIToContract(this CLI.DC_Side src) { return (ServiceContract.DC_Side)src; }
        public static CLI.DC_Side ContractToCLI(this ServiceContract.DC_Side src) { return (CLI.DC_Side)src; }

        public static ServiceContract.ShinkokuKind CLIToContract(this CLI.ShinkokuKind src) { return (ServiceContract.ShinkokuKind)src; }
        /// <summary>
        /// 指定無し throws here, so contract data still carrying it cannot reach the adapter.
        /// </summary>
        public static CLI.ShinkokuKind ContractToCLI(this ServiceContract.ShinkokuKind src)
        {
            if (src == ServiceContract.ShinkokuKind.指定無し)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return (CLI.ShinkokuKind)src;
        }

        public static ServiceContract.KamokuTaikei CLIToContract(this CLI.KamokuTaikei src) { return (ServiceContract.KamokuTaikei)src; }
        /// <summary>
        /// KamokuTaikei, like DC_Side, casts both ways without a check.
        /// </summary>
        public static CLI.KamokuTaikei ContractToCLI(this ServiceContract.KamokuTaikei src) { return (CLI.KamokuTaikei)src; }

        public static ServiceContract.KessanshoType CLIToContract(this CLIK.KessanshoType src) { return (ServiceContract.KessanshoType)src; }
        /// <summary>
        /// None is the rejected member for KessanshoType.
        /// </summary>
        public static CLIK.KessanshoType ContractToCLI(this ServiceContract.KessanshoType src)
        {
            if (src == ServiceContract.KessanshoType.None)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            return (CLIK.KessanshoType)src;
        }
    }

    /// <summary>
    /// Converts the adapter ShinkokuKind to and from 申告区分, an enum separate from the contract
    /// ShinkokuKind handled above, by the same cast-and-reject rule.
    /// </summary>
    public static class CLICommonDefConverter
    {
        public static 申告区分 CLIShinkokuKindTo申告区分(BizAdapter.CommonDef.ShinkokuKind kind)
        { return (申告区分)kind; }

        public static Shotoku.Models.BizAdapter.CommonDef.ShinkokuKind 申告区分ToCLIShinkokuKind(申告区分 kind)
        {
            // Here the rejected value is 申告区分.未指定; the opposite direction never throws.
            if (kind == 申告区分.未指定)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            return (Shotoku.Models.BizAdapter.CommonDef.ShinkokuKind)kind;
        }
    }
}
