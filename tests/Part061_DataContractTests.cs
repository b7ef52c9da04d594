using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Obtato.Kyuyo.DataContract;
using Xunit;

namespace Obtato.Tests
{
    public class Part061_DataContractTests
    {
        // What the other end of the payroll/year-end channel reads: the message body is written and
        // read by DataContractSerializer for the operation's declared type.
        private static T SendAndReceive<T>(T data)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, data);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void DependantDeclarationComesBackWithItsNestedPartsAndKinds()
        {
            var sent = new FuyoKojoShinkokushoContainerData
            {
                EmployeeID = 42,
                DependentNumOnTaxCalculation = 2,
                PersonalInfo = new FuyoKojoShinkokushoContainerData.PersonalInfoData
                {
                    IsKafu = true,
                    KafuType = FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.Special,
                    SingleParent = FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent,
                },
                SpouseInfo = new FuyoKojoShinkokushoContainerData.SpouseInfoData
                {
                    Name = "山田 花子",
                    BirthDay = new DateTime(1960, 4, 1),
                    DependType = FuyoKojoShinkokushoContainerData.DependType.Elderly,
                },
                Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>
                {
                    new FuyoKojoShinkokushoContainerData.DependantInfoData { DependantId = 7, Name = "山田 一郎", Birthday = new DateTime(2010, 1, 2) },
                },
            };

            var received = SendAndReceive(sent);

            Assert.Equal(42, received.EmployeeID);
            Assert.Equal(2, received.DependentNumOnTaxCalculation);
            Assert.Equal(FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.Special, received.PersonalInfo.KafuType);
            Assert.Equal(FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent, received.PersonalInfo.SingleParent);
            Assert.Equal("山田 花子", received.SpouseInfo.Name);
            Assert.Equal(new DateTime(1960, 4, 1), received.SpouseInfo.BirthDay);
            Assert.Equal(FuyoKojoShinkokushoContainerData.DependType.Elderly, received.SpouseInfo.DependType);
            Assert.Equal(7, Assert.Single(received.Dependants).DependantId);
        }

        [Fact]
        public void SpouseDeclarationCarriesItsKindsOnlyThroughTheirTextForms()
        {
            // 区分2 is no data member: the kinds travel as Str区分1/Str区分2 and are parsed back.
            var sent = new HaigushaKojoShinkokushoContainerData { Year = 2023, EmployeeID = 5 };
            sent.calc.区分1 = HaigushaKojoShinkokushoContainerData.KUBUN1.KUBUN1_B;
            sent.calc.区分2 = HaigushaKojoShinkokushoContainerData.KUBUN2.KUBUN2_3;
            sent.calc.配偶者控除額 = 380000m;
            sent.input.配偶者_所得入力.給与所得_収入 = 1030000m;

            var received = SendAndReceive(sent);

            Assert.Equal(HaigushaKojoShinkokushoContainerData.KUBUN1.KUBUN1_B, received.calc.区分1);
            Assert.Equal(HaigushaKojoShinkokushoContainerData.KUBUN2.KUBUN2_3, received.calc.区分2);
            Assert.Equal("③", received.calc.Str区分2);
            Assert.Equal(380000m, received.calc.配偶者控除額);
            Assert.Equal(1030000m, received.input.配偶者_所得入力.給与所得_収入);
        }
    }
}
