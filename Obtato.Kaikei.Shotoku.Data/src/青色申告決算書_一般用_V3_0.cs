using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
	[XmlRoot(Namespace = "", IsNullable = true)]
	[DesignerCategory("code")]
	[GeneratedCode("Xsd2Code", "3.4.4.17605")]
	[DataContract(Name = "青色申告決算書_一般用_V3_0")]
	[Serializable]
	public class 青色申告決算書_一般用_V3_0 : 青色申告決算書_一般用, INotifyPropertyChanged
	{
		private 青色申告決算書_一般用Page3追加差額_V3_0 page3追加差額_V3_0Field;

		public 青色申告決算書_一般用_V3_0()
		{
			page3追加差額_V3_0Field = new 青色申告決算書_一般用Page3追加差額_V3_0();
		}

		[XmlElement(Order = 0)]
		[DataMember]
		public 青色申告決算書_一般用Page3追加差額_V3_0 Page3追加差額_V3_0
		{
			get
			{
				return page3追加差額_V3_0Field;
			}
			set
			{
				if (page3追加差額_V3_0Field != value)
				{
					page3追加差額_V3_0Field = value;
					OnPropertyChanged("Page3追加差額_V3_0");
				}
			}
		}

		public static 青色申告決算書_一般用_V3_0 CreateDefault()
		{
			return new 青色申告決算書_一般用_V3_0
			{
				Page1 = 青色申告決算書_一般用.CreatePage1(),
				Page2 = { 青色申告決算書_一般用.CreatePage2(JNendo.Unknown) },
				Page3 = { 青色申告決算書_一般用.CreatePage3(JNendo.Unknown) },
				Page4 = 青色申告決算書_一般用.CreatePage4()
			};
		}

		public static 青色申告決算書_一般用_V3_0 CreateDefault(JNendo currentNendo)
		{
			青色申告決算書_一般用_V3_0 data = CreateDefault();
			if (currentNendo >= JNendo.R01)
			{
				data.Page2[0] = 青色申告決算書_一般用.CreatePage2(currentNendo);
			}
			if (currentNendo >= JNendo.R05)
			{
				data.Page3[0] = 青色申告決算書_一般用.CreatePage3(currentNendo);
			}
			return data;
		}
	}
}
