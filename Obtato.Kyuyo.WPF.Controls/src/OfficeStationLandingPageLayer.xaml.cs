using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.WPF.Controls {
	[System.Runtime.InteropServices.ComVisible(false)]
	public class OfficeStationLandingPageLayer : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
		
		#region フィールド
        internal System.Windows.Controls.Canvas e_govnavi;
        internal System.Windows.Controls.Canvas レイヤー_1;
        internal System.Windows.Shapes.Rectangle Rectangle;
        internal System.Windows.Controls.Viewbox Group;
        internal System.Windows.Shapes.Path Path;
        internal System.Windows.Shapes.Path Path_0;
        internal System.Windows.Shapes.Path Path_1;
        internal System.Windows.Shapes.Path Path_2;
        internal System.Windows.Shapes.Path Path_3;
        internal System.Windows.Shapes.Path Path_4;
        internal System.Windows.Shapes.Path Path_5;
        internal System.Windows.Shapes.Path Path_6;
        internal System.Windows.Shapes.Path Path_7;
        internal System.Windows.Shapes.Path Path_8;
        internal System.Windows.Shapes.Path Path_9;
        internal System.Windows.Shapes.Path Path_10;
        internal System.Windows.Shapes.Path Path_11;
        internal System.Windows.Shapes.Path Path_12;
        internal System.Windows.Controls.Canvas レイヤー_2;
        internal System.Windows.Controls.Viewbox Group_13;
        internal System.Windows.Shapes.Path Path_15;
        internal System.Windows.Shapes.Path Path_16;
        internal System.Windows.Shapes.Path Path_17;
        internal System.Windows.Shapes.Path Path_18;
        internal System.Windows.Shapes.Path Path_19;
        internal System.Windows.Shapes.Path Path_20;
        internal System.Windows.Shapes.Path Path_21;
        internal System.Windows.Shapes.Path Path_22;
        internal System.Windows.Shapes.Path Path_23;
        internal System.Windows.Shapes.Path Path_24;
        internal System.Windows.Shapes.Path Path_25;
        internal System.Windows.Shapes.Path Path_26;
        internal System.Windows.Shapes.Path Path_27;
        internal System.Windows.Shapes.Path Path_28;
        internal System.Windows.Shapes.Path Path_29;
        internal System.Windows.Shapes.Path Path_30;
        internal System.Windows.Shapes.Path Path_31;
        internal System.Windows.Shapes.Path Path_32;
        internal System.Windows.Shapes.Path Path_33;
        internal System.Windows.Shapes.Path Path_34;
        internal System.Windows.Shapes.Path Path_35;
        internal System.Windows.Shapes.Path Path_36;
        internal System.Windows.Shapes.Path Path_37;
        internal System.Windows.Shapes.Path Path_38;
        internal System.Windows.Shapes.Path Path_39;
        internal System.Windows.Shapes.Path Path_40;
        internal System.Windows.Shapes.Path Path_41;
        internal System.Windows.Shapes.Path Path_42;
        internal System.Windows.Shapes.Rectangle Rectangle_43;
        internal System.Windows.Shapes.Path Path_44;
        internal System.Windows.Shapes.Path Path_45;
        internal System.Windows.Shapes.Path Path_46;
        internal System.Windows.Shapes.Path Path_47;
        internal System.Windows.Shapes.Path Path_48;
        internal System.Windows.Shapes.Path Path_49;
        internal System.Windows.Shapes.Path Path_50;
        internal System.Windows.Shapes.Path Path_51;
        internal System.Windows.Shapes.Path Path_52;
        internal System.Windows.Shapes.Path Path_53;
        internal System.Windows.Shapes.Path Path_54;
        internal System.Windows.Shapes.Path Path_55;
        internal System.Windows.Shapes.Path Path_56;
        internal System.Windows.Shapes.Path Path_57;
        internal System.Windows.Shapes.Path Path_58;
        internal System.Windows.Shapes.Path Path_59;
        internal System.Windows.Shapes.Path Path_60;
        internal System.Windows.Shapes.Path Path_61;
        internal System.Windows.Shapes.Path Path_62;
        internal System.Windows.Shapes.Path Path_63;
        internal System.Windows.Shapes.Path Path_64;
        internal System.Windows.Shapes.Path Path_65;
        internal System.Windows.Shapes.Path Path_66;
        internal System.Windows.Shapes.Path Path_67;
        internal System.Windows.Shapes.Path Path_68;
        internal System.Windows.Shapes.Path Path_69;
        internal System.Windows.Shapes.Path Path_70;
        internal System.Windows.Shapes.Path Path_71;
        internal System.Windows.Shapes.Path Path_72;
        internal System.Windows.Shapes.Path Path_73;
        internal System.Windows.Shapes.Path Path_74;
        internal System.Windows.Shapes.Path Path_75;
        internal System.Windows.Shapes.Path Path_76;
        internal System.Windows.Shapes.Path Path_77;
        internal System.Windows.Shapes.Path Path_78;
        internal System.Windows.Shapes.Path Path_79;
        internal System.Windows.Shapes.Path Path_80;
        internal System.Windows.Shapes.Path Path_81;
        internal System.Windows.Shapes.Path Path_82;
        internal System.Windows.Shapes.Rectangle Rectangle_83;
        internal System.Windows.Shapes.Path Path_84;
        internal System.Windows.Shapes.Path Path_85;
        internal System.Windows.Shapes.Path Path_86;
        internal System.Windows.Shapes.Path Path_87;
        internal System.Windows.Shapes.Path Path_88;
        internal System.Windows.Shapes.Path Path_89;
        internal System.Windows.Shapes.Path Path_90;
        internal System.Windows.Shapes.Path Path_91;
        internal System.Windows.Shapes.Path Path_92;
        internal System.Windows.Shapes.Rectangle Rectangle_93;
        internal System.Windows.Shapes.Path Path_94;
        internal System.Windows.Shapes.Path Path_95;
        internal System.Windows.Shapes.Path Path_96;
        internal System.Windows.Shapes.Path Path_97;
        internal System.Windows.Shapes.Path Path_98;
        internal System.Windows.Shapes.Path Path_99;
        internal System.Windows.Shapes.Path Path_100;
        internal System.Windows.Shapes.Path Path_101;
        internal System.Windows.Shapes.Rectangle Rectangle_102;
        internal System.Windows.Shapes.Path Path_103;
        internal System.Windows.Shapes.Path Path_104;
        internal System.Windows.Shapes.Path Path_105;
        internal System.Windows.Shapes.Path Path_106;
        internal System.Windows.Shapes.Path Path_107;
        internal System.Windows.Shapes.Path Path_108;
        internal System.Windows.Shapes.Path Path_109;
        internal System.Windows.Shapes.Rectangle Rectangle_110;
        internal System.Windows.Shapes.Path Path_111;
        internal System.Windows.Shapes.Path Path_112;
        internal System.Windows.Shapes.Path Path_113;
        internal System.Windows.Shapes.Path Path_114;
        internal System.Windows.Shapes.Path Path_115;
        internal System.Windows.Shapes.Path Path_116;
        internal System.Windows.Shapes.Path Path_117;
        internal System.Windows.Shapes.Path Path_118;
        internal System.Windows.Shapes.Path Path_119;
        internal System.Windows.Shapes.Path Path_120;
        internal System.Windows.Shapes.Path Path_121;
        internal System.Windows.Shapes.Path Path_122;
        internal System.Windows.Shapes.Path Path_123;
        internal System.Windows.Shapes.Path Path_124;
        internal System.Windows.Shapes.Path Path_125;
        internal System.Windows.Shapes.Path Path_126;
        internal System.Windows.Shapes.Path Path_127;
        internal System.Windows.Shapes.Rectangle Rectangle_128;
        internal System.Windows.Shapes.Path Path_129;
        internal System.Windows.Shapes.Path Path_130;
        internal System.Windows.Shapes.Path Path_131;
        internal System.Windows.Shapes.Path Path_132;
        internal System.Windows.Shapes.Path Path_133;
        internal System.Windows.Shapes.Path Path_134;
        internal System.Windows.Shapes.Path Path_135;
        internal System.Windows.Shapes.Path Path_136;
        internal System.Windows.Shapes.Path Path_137;
        internal System.Windows.Shapes.Path Path_138;
        internal System.Windows.Shapes.Path Path_139;
        internal System.Windows.Shapes.Path Path_140;
        internal System.Windows.Shapes.Path Path_141;
        internal System.Windows.Shapes.Path Path_142;
        internal System.Windows.Shapes.Path Path_143;
        internal System.Windows.Shapes.Path Path_144;
        internal System.Windows.Shapes.Path Path_145;
        internal System.Windows.Shapes.Path Path_146;
        internal System.Windows.Shapes.Path Path_147;
        internal System.Windows.Shapes.Rectangle Rectangle_148;
        internal System.Windows.Shapes.Path Path_149;
        internal System.Windows.Shapes.Path Path_150;
        internal System.Windows.Shapes.Path Path_151;
        internal System.Windows.Shapes.Path Path_152;
        internal System.Windows.Shapes.Path Path_153;
        internal System.Windows.Shapes.Path Path_154;
        internal System.Windows.Shapes.Path Path_155;
        internal System.Windows.Shapes.Path Path_156;
        internal System.Windows.Shapes.Path Path_157;
        internal System.Windows.Shapes.Path Path_158;
        internal System.Windows.Shapes.Path Path_159;
        internal System.Windows.Shapes.Path Path_160;
        internal System.Windows.Shapes.Path Path_161;
        internal System.Windows.Shapes.Path Path_162;
        internal System.Windows.Shapes.Path Path_163;
        internal System.Windows.Shapes.Rectangle Rectangle_164;
        internal System.Windows.Shapes.Path Path_165;
        internal System.Windows.Shapes.Path Path_166;
        internal System.Windows.Shapes.Path Path_167;
        internal System.Windows.Shapes.Path Path_168;
        internal System.Windows.Shapes.Path Path_169;
        internal System.Windows.Shapes.Path Path_170;
        private bool _contentLoaded;
		#endregion

        /// <summary>
        /// ロゴレイヤーのコンストラクタ。
        /// </summary>
        public OfficeStationLandingPageLayer()
        {
            InitializeComponent();
        }

		/// <summary>
		/// InitializeComponent
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/Obtato.Kyuyo.WPF.Controls;component/officestationlandingpagelayer.xaml", System.UriKind.Relative);
			
			#line 1 "..\..\OfficeStationLandingPageLayer.xaml"
			System.Windows.Application.LoadComponent(this, resourceLocater);
			
			#line default
			#line hidden
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId)
			{
			case 1:
			this.e_govnavi = ((System.Windows.Controls.Canvas)(target));
			return;
			case 2:
			this.レイヤー_1 = ((System.Windows.Controls.Canvas)(target));
			return;
			case 3:
			this.Rectangle = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 4:
			this.Group = ((System.Windows.Controls.Viewbox)(target));
			return;
			case 5:
			this.Path = ((System.Windows.Shapes.Path)(target));
			return;
			case 6:
			this.Path_0 = ((System.Windows.Shapes.Path)(target));
			return;
			case 7:
			this.Path_1 = ((System.Windows.Shapes.Path)(target));
			return;
			case 8:
			this.Path_2 = ((System.Windows.Shapes.Path)(target));
			return;
			case 9:
			this.Path_3 = ((System.Windows.Shapes.Path)(target));
			return;
			case 10:
			this.Path_4 = ((System.Windows.Shapes.Path)(target));
			return;
			case 11:
			this.Path_5 = ((System.Windows.Shapes.Path)(target));
			return;
			case 12:
			this.Path_6 = ((System.Windows.Shapes.Path)(target));
			return;
			case 13:
			this.Path_7 = ((System.Windows.Shapes.Path)(target));
			return;
			case 14:
			this.Path_8 = ((System.Windows.Shapes.Path)(target));
			return;
			case 15:
			this.Path_9 = ((System.Windows.Shapes.Path)(target));
			return;
			case 16:
			this.Path_10 = ((System.Windows.Shapes.Path)(target));
			return;
			case 17:
			this.Path_11 = ((System.Windows.Shapes.Path)(target));
			return;
			case 18:
			this.Path_12 = ((System.Windows.Shapes.Path)(target));
			return;
			case 19:
			this.レイヤー_2 = ((System.Windows.Controls.Canvas)(target));
			return;
			case 20:
			this.Group_13 = ((System.Windows.Controls.Viewbox)(target));
			return;
			case 21:
			this.Path_15 = ((System.Windows.Shapes.Path)(target));
			return;
			case 22:
			this.Path_16 = ((System.Windows.Shapes.Path)(target));
			return;
			case 23:
			this.Path_17 = ((System.Windows.Shapes.Path)(target));
			return;
			case 24:
			this.Path_18 = ((System.Windows.Shapes.Path)(target));
			return;
			case 25:
			this.Path_19 = ((System.Windows.Shapes.Path)(target));
			return;
			case 26:
			this.Path_20 = ((System.Windows.Shapes.Path)(target));
			return;
			case 27:
			this.Path_21 = ((System.Windows.Shapes.Path)(target));
			return;
			case 28:
			this.Path_22 = ((System.Windows.Shapes.Path)(target));
			return;
			case 29:
			this.Path_23 = ((System.Windows.Shapes.Path)(target));
			return;
			case 30:
			this.Path_24 = ((System.Windows.Shapes.Path)(target));
			return;
			case 31:
			this.Path_25 = ((System.Windows.Shapes.Path)(target));
			return;
			case 32:
			this.Path_26 = ((System.Windows.Shapes.Path)(target));
			return;
			case 33:
			this.Path_27 = ((System.Windows.Shapes.Path)(target));
			return;
			case 34:
			this.Path_28 = ((System.Windows.Shapes.Path)(target));
			return;
			case 35:
			this.Path_29 = ((System.Windows.Shapes.Path)(target));
			return;
			case 36:
			this.Path_30 = ((System.Windows.Shapes.Path)(target));
			return;
			case 37:
			this.Path_31 = ((System.Windows.Shapes.Path)(target));
			return;
			case 38:
			this.Path_32 = ((System.Windows.Shapes.Path)(target));
			return;
			case 39:
			this.Path_33 = ((System.Windows.Shapes.Path)(target));
			return;
			case 40:
			this.Path_34 = ((System.Windows.Shapes.Path)(target));
			return;
			case 41:
			this.Path_35 = ((System.Windows.Shapes.Path)(target));
			return;
			case 42:
			this.Path_36 = ((System.Windows.Shapes.Path)(target));
			return;
			case 43:
			this.Path_37 = ((System.Windows.Shapes.Path)(target));
			return;
			case 44:
			this.Path_38 = ((System.Windows.Shapes.Path)(target));
			return;
			case 45:
			this.Path_39 = ((System.Windows.Shapes.Path)(target));
			return;
			case 46:
			this.Path_40 = ((System.Windows.Shapes.Path)(target));
			return;
			case 47:
			this.Path_41 = ((System.Windows.Shapes.Path)(target));
			return;
			case 48:
			this.Path_42 = ((System.Windows.Shapes.Path)(target));
			return;
			case 49:
			this.Rectangle_43 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 50:
			this.Path_44 = ((System.Windows.Shapes.Path)(target));
			return;
			case 51:
			this.Path_45 = ((System.Windows.Shapes.Path)(target));
			return;
			case 52:
			this.Path_46 = ((System.Windows.Shapes.Path)(target));
			return;
			case 53:
			this.Path_47 = ((System.Windows.Shapes.Path)(target));
			return;
			case 54:
			this.Path_48 = ((System.Windows.Shapes.Path)(target));
			return;
			case 55:
			this.Path_49 = ((System.Windows.Shapes.Path)(target));
			return;
			case 56:
			this.Path_50 = ((System.Windows.Shapes.Path)(target));
			return;
			case 57:
			this.Path_51 = ((System.Windows.Shapes.Path)(target));
			return;
			case 58:
			this.Path_52 = ((System.Windows.Shapes.Path)(target));
			return;
			case 59:
			this.Path_53 = ((System.Windows.Shapes.Path)(target));
			return;
			case 60:
			this.Path_54 = ((System.Windows.Shapes.Path)(target));
			return;
			case 61:
			this.Path_55 = ((System.Windows.Shapes.Path)(target));
			return;
			case 62:
			this.Path_56 = ((System.Windows.Shapes.Path)(target));
			return;
			case 63:
			this.Path_57 = ((System.Windows.Shapes.Path)(target));
			return;
			case 64:
			this.Path_58 = ((System.Windows.Shapes.Path)(target));
			return;
			case 65:
			this.Path_59 = ((System.Windows.Shapes.Path)(target));
			return;
			case 66:
			this.Path_60 = ((System.Windows.Shapes.Path)(target));
			return;
			case 67:
			this.Path_61 = ((System.Windows.Shapes.Path)(target));
			return;
			case 68:
			this.Path_62 = ((System.Windows.Shapes.Path)(target));
			return;
			case 69:
			this.Path_63 = ((System.Windows.Shapes.Path)(target));
			return;
			case 70:
			this.Path_64 = ((System.Windows.Shapes.Path)(target));
			return;
			case 71:
			this.Path_65 = ((System.Windows.Shapes.Path)(target));
			return;
			case 72:
			this.Path_66 = ((System.Windows.Shapes.Path)(target));
			return;
			case 73:
			this.Path_67 = ((System.Windows.Shapes.Path)(target));
			return;
			case 74:
			this.Path_68 = ((System.Windows.Shapes.Path)(target));
			return;
			case 75:
			this.Path_69 = ((System.Windows.Shapes.Path)(target));
			return;
			case 76:
			this.Path_70 = ((System.Windows.Shapes.Path)(target));
			return;
			case 77:
			this.Path_71 = ((System.Windows.Shapes.Path)(target));
			return;
			case 78:
			this.Path_72 = ((System.Windows.Shapes.Path)(target));
			return;
			case 79:
			this.Path_73 = ((System.Windows.Shapes.Path)(target));
			return;
			case 80:
			this.Path_74 = ((System.Windows.Shapes.Path)(target));
			return;
			case 81:
			this.Path_75 = ((System.Windows.Shapes.Path)(target));
			return;
			case 82:
			this.Path_76 = ((System.Windows.Shapes.Path)(target));
			return;
			case 83:
			this.Path_77 = ((System.Windows.Shapes.Path)(target));
			return;
			case 84:
			this.Path_78 = ((System.Windows.Shapes.Path)(target));
			return;
			case 85:
			this.Path_79 = ((System.Windows.Shapes.Path)(target));
			return;
			case 86:
			this.Path_80 = ((System.Windows.Shapes.Path)(target));
			return;
			case 87:
			this.Path_81 = ((System.Windows.Shapes.Path)(target));
			return;
			case 88:
			this.Path_82 = ((System.Windows.Shapes.Path)(target));
			return;
			case 89:
			this.Rectangle_83 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 90:
			this.Path_84 = ((System.Windows.Shapes.Path)(target));
			return;
			case 91:
			this.Path_85 = ((System.Windows.Shapes.Path)(target));
			return;
			case 92:
			this.Path_86 = ((System.Windows.Shapes.Path)(target));
			return;
			case 93:
			this.Path_87 = ((System.Windows.Shapes.Path)(target));
			return;
			case 94:
			this.Path_88 = ((System.Windows.Shapes.Path)(target));
			return;
			case 95:
			this.Path_89 = ((System.Windows.Shapes.Path)(target));
			return;
			case 96:
			this.Path_90 = ((System.Windows.Shapes.Path)(target));
			return;
			case 97:
			this.Path_91 = ((System.Windows.Shapes.Path)(target));
			return;
			case 98:
			this.Path_92 = ((System.Windows.Shapes.Path)(target));
			return;
			case 99:
			this.Rectangle_93 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 100:
			this.Path_94 = ((System.Windows.Shapes.Path)(target));
			return;
			case 101:
			this.Path_95 = ((System.Windows.Shapes.Path)(target));
			return;
			case 102:
			this.Path_96 = ((System.Windows.Shapes.Path)(target));
			return;
			case 103:
			this.Path_97 = ((System.Windows.Shapes.Path)(target));
			return;
			case 104:
			this.Path_98 = ((System.Windows.Shapes.Path)(target));
			return;
			case 105:
			this.Path_99 = ((System.Windows.Shapes.Path)(target));
			return;
			case 106:
			this.Path_100 = ((System.Windows.Shapes.Path)(target));
			return;
			case 107:
			this.Path_101 = ((System.Windows.Shapes.Path)(target));
			return;
			case 108:
			this.Rectangle_102 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 109:
			this.Path_103 = ((System.Windows.Shapes.Path)(target));
			return;
			case 110:
			this.Path_104 = ((System.Windows.Shapes.Path)(target));
			return;
			case 111:
			this.Path_105 = ((System.Windows.Shapes.Path)(target));
			return;
			case 112:
			this.Path_106 = ((System.Windows.Shapes.Path)(target));
			return;
			case 113:
			this.Path_107 = ((System.Windows.Shapes.Path)(target));
			return;
			case 114:
			this.Path_108 = ((System.Windows.Shapes.Path)(target));
			return;
			case 115:
			this.Path_109 = ((System.Windows.Shapes.Path)(target));
			return;
			case 116:
			this.Rectangle_110 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 117:
			this.Path_111 = ((System.Windows.Shapes.Path)(target));
			return;
			case 118:
			this.Path_112 = ((System.Windows.Shapes.Path)(target));
			return;
			case 119:
			this.Path_113 = ((System.Windows.Shapes.Path)(target));
			return;
			case 120:
			this.Path_114 = ((System.Windows.Shapes.Path)(target));
			return;
			case 121:
			this.Path_115 = ((System.Windows.Shapes.Path)(target));
			return;
			case 122:
			this.Path_116 = ((System.Windows.Shapes.Path)(target));
			return;
			case 123:
			this.Path_117 = ((System.Windows.Shapes.Path)(target));
			return;
			case 124:
			this.Path_118 = ((System.Windows.Shapes.Path)(target));
			return;
			case 125:
			this.Path_119 = ((System.Windows.Shapes.Path)(target));
			return;
			case 126:
			this.Path_120 = ((System.Windows.Shapes.Path)(target));
			return;
			case 127:
			this.Path_121 = ((System.Windows.Shapes.Path)(target));
			return;
			case 128:
			this.Path_122 = ((System.Windows.Shapes.Path)(target));
			return;
			case 129:
			this.Path_123 = ((System.Windows.Shapes.Path)(target));
			return;
			case 130:
			this.Path_124 = ((System.Windows.Shapes.Path)(target));
			return;
			case 131:
			this.Path_125 = ((System.Windows.Shapes.Path)(target));
			return;
			case 132:
			this.Path_126 = ((System.Windows.Shapes.Path)(target));
			return;
			case 133:
			this.Path_127 = ((System.Windows.Shapes.Path)(target));
			return;
			case 134:
			this.Rectangle_128 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 135:
			this.Path_129 = ((System.Windows.Shapes.Path)(target));
			return;
			case 136:
			this.Path_130 = ((System.Windows.Shapes.Path)(target));
			return;
			case 137:
			this.Path_131 = ((System.Windows.Shapes.Path)(target));
			return;
			case 138:
			this.Path_132 = ((System.Windows.Shapes.Path)(target));
			return;
			case 139:
			this.Path_133 = ((System.Windows.Shapes.Path)(target));
			return;
			case 140:
			this.Path_134 = ((System.Windows.Shapes.Path)(target));
			return;
			case 141:
			this.Path_135 = ((System.Windows.Shapes.Path)(target));
			return;
			case 142:
			this.Path_136 = ((System.Windows.Shapes.Path)(target));
			return;
			case 143:
			this.Path_137 = ((System.Windows.Shapes.Path)(target));
			return;
			case 144:
			this.Path_138 = ((System.Windows.Shapes.Path)(target));
			return;
			case 145:
			this.Path_139 = ((System.Windows.Shapes.Path)(target));
			return;
			case 146:
			this.Path_140 = ((System.Windows.Shapes.Path)(target));
			return;
			case 147:
			this.Path_141 = ((System.Windows.Shapes.Path)(target));
			return;
			case 148:
			this.Path_142 = ((System.Windows.Shapes.Path)(target));
			return;
			case 149:
			this.Path_143 = ((System.Windows.Shapes.Path)(target));
			return;
			case 150:
			this.Path_144 = ((System.Windows.Shapes.Path)(target));
			return;
			case 151:
			this.Path_145 = ((System.Windows.Shapes.Path)(target));
			return;
			case 152:
			this.Path_146 = ((System.Windows.Shapes.Path)(target));
			return;
			case 153:
			this.Path_147 = ((System.Windows.Shapes.Path)(target));
			return;
			case 154:
			this.Rectangle_148 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 155:
			this.Path_149 = ((System.Windows.Shapes.Path)(target));
			return;
			case 156:
			this.Path_150 = ((System.Windows.Shapes.Path)(target));
			return;
			case 157:
			this.Path_151 = ((System.Windows.Shapes.Path)(target));
			return;
			case 158:
			this.Path_152 = ((System.Windows.Shapes.Path)(target));
			return;
			case 159:
			this.Path_153 = ((System.Windows.Shapes.Path)(target));
			return;
			case 160:
			this.Path_154 = ((System.Windows.Shapes.Path)(target));
			return;
			case 161:
			this.Path_155 = ((System.Windows.Shapes.Path)(target));
			return;
			case 162:
			this.Path_156 = ((System.Windows.Shapes.Path)(target));
			return;
			case 163:
			this.Path_157 = ((System.Windows.Shapes.Path)(target));
			return;
			case 164:
			this.Path_158 = ((System.Windows.Shapes.Path)(target));
			return;
			case 165:
			this.Path_159 = ((System.Windows.Shapes.Path)(target));
			return;
			case 166:
			this.Path_160 = ((System.Windows.Shapes.Path)(target));
			return;
			case 167:
			this.Path_161 = ((System.Windows.Shapes.Path)(target));
			return;
			case 168:
			this.Path_162 = ((System.Windows.Shapes.Path)(target));
			return;
			case 169:
			this.Path_163 = ((System.Windows.Shapes.Path)(target));
			return;
			case 170:
			this.Rectangle_164 = ((System.Windows.Shapes.Rectangle)(target));
			return;
			case 171:
			this.Path_165 = ((System.Windows.Shapes.Path)(target));
			return;
			case 172:
			this.Path_166 = ((System.Windows.Shapes.Path)(target));
			return;
			case 173:
			this.Path_167 = ((System.Windows.Shapes.Path)(target));
			return;
			case 174:
			this.Path_168 = ((System.Windows.Shapes.Path)(target));
			return;
			case 175:
			this.Path_169 = ((System.Windows.Shapes.Path)(target));
			return;
			case 176:
			this.Path_170 = ((System.Windows.Shapes.Path)(target));
			return;
			}
			this._contentLoaded = true;
		}
	}
}
