/*
 * Defines contracts for return-form data. One is a master list of local governments with codes,
 * names and addresses. The other is basic info for each employee, with gender, address, birthday
 * and two destination ids. Both outer classes keep their details in nested classes and only carry
 * data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class ShinkokushoCommonMasterContainerData
    {
        [DataContract]
        public class LocalGovernmentInfoData
        {
            [DataMember]
            public long ID { get; set; }
            [DataMember]
            public long DispOrder { get; set; }
            [DataMember]
            public string Code { get; set; }
            [DataMember]
            public string LevyingNumber { get; set; }
            [DataMember]
            public string Name { get; set; }
            [DataMember]
            public string GovernmentName { get; set; }
            [DataMember]
            public string ZipCode { get; set; }
            [DataMember]
            public string Address { get; set; }
        }

        /// <summary>
        /// Not initialized, so a new container has a null list until one is assigned.
        /// </summary>
        [DataMember]
        public List<LocalGovernmentInfoData> LocalGovInfos { get; set; }
    }

    [DataContract]
    public class ShinkokushoEmployeeInfoContainerData
    {
        [DataContract]
        public class EmployeeShinkokushoBasicInfoData
        {
            [DataContract]
            public enum GenderType
            {
                /// <summary>
                /// Male is the first member, so an unset GenderType, or default(GenderType), reads
                /// as Male.
                /// </summary>
                [EnumMember]
                Male,
                [EnumMember]
                Female,
            }

            [DataMember]
            public GenderType Gender { get; set; }
            [DataMember]
            public string Address { get; set; }
            [DataMember]
            public string ZipCode { get; set; }
            /// <summary>
            /// Stored as plain long ids; the contract itself does not check any link to a
            /// LocalGovernmentInfoData.
            /// </summary>
            [DataMember]
            public long ResidentsTaxDestinationId { get; set; }
            [DataMember]
            public long PaymentReportDestinationId { get; set; }
            /// <summary>
            /// 給与支払報告書（総括表）用データ_生年月日
            /// </summary>
            [DataMember]
            public DateTime Birthday { get; set; }
        }

        [DataMember]
        public long ID { get; set; }

        /// <summary>
        /// The wire name of this member is the property name exactly as spelled, so renaming it
        /// breaks agreement with existing senders and receivers.
        /// </summary>
        [DataMember]
        public EmployeeShinkokushoBasicInfoData EmployeeShinokushoBaseInfo { get; set; }
    }
}
