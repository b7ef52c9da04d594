/*
 * Converts between a PCDeskOutputFormType and flags saying whether each of the two forms is
 * output: None is neither form, GensenShoshuhyo and KyuyoShiharaiHokokusho are one form each, and
 * Both is the two together. The nullable overload keeps NotSet apart as a pair of nulls. The
 * four-flag overload folds NotSet into None and reports each form as on and off flags.
 */
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Ext {
    public static class PCDeskOutputFormTypeExtension {
        public static void PCDeskOutputFormTypeToBooleans(this PCdesk.Models.PCDeskOutputFormType formType, out bool? isGensen, out bool? isKyuyoShiharai) {

            // Holds one anonymous row per enum member. Filtering on equality leaves at most one
            // row, and leaves none for any value outside the five listed, such as an integer cast
            // to the enum.
            var result = (new[] {new {ft = PCdesk.Models.PCDeskOutputFormType.NotSet, isGensen = new bool?(), isKyuyoShiharai = new bool?()}, new {ft = PCdesk.Models.PCDeskOutputFormType.None, isGensen = new bool?(false), isKyuyoShiharai = new bool?(false)}, new {ft = PCdesk.Models.PCDeskOutputFormType.GensenShoshuhyo, isGensen = new bool?(true), isKyuyoShiharai = new bool?(false)}, new {ft = PCdesk.Models.PCDeskOutputFormType.KyuyoShiharaiHokokusho, isGensen = new bool?(false), isKyuyoShiharai = new bool?(true)}, new {ft = PCdesk.Models.PCDeskOutputFormType.Both, isGensen = new bool?(true), isKyuyoShiharai = new bool?(true)}}.Where(i => i.ft == formType));
            // An unlisted value reports the same (null, null) pair as NotSet.
            if (!result.Any()) {
                isGensen = (bool?) null;
                isKyuyoShiharai = (bool?) null;
                return;
            }

            isGensen = result.First().isGensen;
            isKyuyoShiharai = result.First().isKyuyoShiharai;

        }
        /// <summary>
        /// Inverse of the nullable overload: a true flag decides the result, and a false or null
        /// flag counts as off. For example, (true, null) gives GensenShoshuhyo, (null, null) gives
        /// NotSet, and (false, null) gives None.
        /// </summary>
        public static PCdesk.Models.PCDeskOutputFormType BooleansToPCDeskOutputFormType(bool? isGensen, bool? isKyuyoShiharai) {
            var checkIsOn = new System.Func<bool>(() => {
                return isKyuyoShiharai.HasValue && (bool) isKyuyoShiharai;
            });
            var checkIsGensen = new System.Func<bool>(() => {
                return isGensen.HasValue && (bool) isGensen;
            });
            var checkIsNone = new System.Func<bool>(() => {
                return !isKyuyoShiharai.HasValue && !isGensen.HasValue;
            });
            // Both must be tested first, or (true, true) would fall into the
            // KyuyoShiharaiHokokusho branch.
            if (checkIsOn() && checkIsGensen()) {
                return PCdesk.Models.PCDeskOutputFormType.Both;
            } else if (checkIsOn()) {
                return PCdesk.Models.PCDeskOutputFormType.KyuyoShiharaiHokokusho;
            } else if (checkIsGensen()) {
                return PCdesk.Models.PCDeskOutputFormType.GensenShoshuhyo;
            } else if (checkIsNone()) {
                return PCdesk.Models.PCDeskOutputFormType.NotSet;
            } else {
                return PCdesk.Models.PCDeskOutputFormType.None;
            }
        }

        /// <summary>
        /// NotSet has no row here, so it ends in the fallback below, which gives the same flags as
        /// None.
        /// </summary>
        public static void PCDeskOutputFormTypeToBooleans(this PCdesk.Models.PCDeskOutputFormType formType, out bool isGensenOn, out bool isGensenOff, out bool isKyuyoShiharaiOn, out bool isKyuyoShiharaiOff) {
            
            var result = (new[] { new { ft = PCdesk.Models.PCDeskOutputFormType.None, isGensen = false, isKyuyoShiharai = false }, new { ft = PCdesk.Models.PCDeskOutputFormType.GensenShoshuhyo, isGensen = true, isKyuyoShiharai = false }, new { ft = PCdesk.Models.PCDeskOutputFormType.KyuyoShiharaiHokokusho, isGensen = false, isKyuyoShiharai = true }, new { ft = PCdesk.Models.PCDeskOutputFormType.Both, isGensen = true, isKyuyoShiharai = true } }.Where(i => i.ft == formType));
            if (!result.Any()) {
                isGensenOn = false;
                isKyuyoShiharaiOn = false;
                isGensenOff = true;
                isKyuyoShiharaiOff = true;
                return;
            }

            isGensenOn = result.First().isGensen;
            isKyuyoShiharaiOn = result.First().isKyuyoShiharai;

            // Each off flag is always the negation of its on flag.
            isGensenOff = !isGensenOn;
            isKyuyoShiharaiOff = !isKyuyoShiharaiOn;

        }
    }
}
