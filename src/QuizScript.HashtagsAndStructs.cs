/*
 * Fills two static hashtag tables and opens the Android share sheet with text and an image path in
 * three situations. The first table is for daily puzzles and is indexed by daily number. The
 * second is for normal puzzles and is indexed by theme row and puzzle column.
 * InitDailyPuzzleHashtags and InitPuzzleHashtags only write into arrays that must already exist at
 * the sizes they index, so they have to run after those arrays are created; an entry read earlier
 * still holds its default. The share methods build their messages from shared static state: the
 * daily-puzzle flag, the active puzzle, category and theme, and the chosen language. The remaining
 * structs carry plain data: a timed name, a news entry, a last-action record and a bonus with its
 * chance.
 */
using UnityEngine;

using Prime31;

public partial class QuizScript : MonoBehaviour {

	/// <summary>
	/// Writes 201 tags, indexes 0 through 200, each being the literal prefix followed by the index
	/// in decimal, so index 7 holds "#wordcraft7". The array needs a length of at least 201, or the
	/// last writes throw IndexOutOfRangeException; any entries past 200 keep whatever they held.
	/// These tags have at most three digits after the prefix, so none can equal a normal puzzle
	/// tag, since every one of those has four.
	/// </summary>
	public static void InitDailyPuzzleHashtags( )
	{		
		// The int is appended through its ToString with no padding, so 0 gives "#wordcraft0" and a
		// form like "#wordcraft05" never appears.
		DailyPuzzleTwitterHashtag[0] = "#wordcraft" + 0;
		DailyPuzzleTwitterHashtag[1] = "#wordcraft" + 1;
		DailyPuzzleTwitterHashtag[2] = "#wordcraft" + 2;
		DailyPuzzleTwitterHashtag[3] = "#wordcraft" + 3;
		DailyPuzzleTwitterHashtag[4] = "#wordcraft" + 4;
		DailyPuzzleTwitterHashtag[5] = "#wordcraft" + 5;
		DailyPuzzleTwitterHashtag[6] = "#wordcraft" + 6;
		DailyPuzzleTwitterHashtag[7] = "#wordcraft" + 7;
		DailyPuzzleTwitterHashtag[8] = "#wordcraft" + 8;
		DailyPuzzleTwitterHashtag[9] = "#wordcraft" + 9;
		DailyPuzzleTwitterHashtag[10] = "#wordcraft" + 10;
		DailyPuzzleTwitterHashtag[11] = "#wordcraft" + 11;
		DailyPuzzleTwitterHashtag[12] = "#wordcraft" + 12;
		DailyPuzzleTwitterHashtag[13] = "#wordcraft" + 13;
		DailyPuzzleTwitterHashtag[14] = "#wordcraft" + 14;
		DailyPuzzleTwitterHashtag[15] = "#wordcraft" + 15;
		DailyPuzzleTwitterHashtag[16] = "#wordcraft" + 16;
		DailyPuzzleTwitterHashtag[17] = "#wordcraft" + 17;
		DailyPuzzleTwitterHashtag[18] = "#wordcraft" + 18;
		DailyPuzzleTwitterHashtag[19] = "#wordcraft" + 19;
		DailyPuzzleTwitterHashtag[20] = "#wordcraft" + 20;
		DailyPuzzleTwitterHashtag[21] = "#wordcraft" + 21;
		DailyPuzzleTwitterHashtag[22] = "#wordcraft" + 22;
		DailyPuzzleTwitterHashtag[23] = "#wordcraft" + 23;
		DailyPuzzleTwitterHashtag[24] = "#wordcraft" + 24;
		DailyPuzzleTwitterHashtag[25] = "#wordcraft" + 25;
		DailyPuzzleTwitterHashtag[26] = "#wordcraft" + 26;
		DailyPuzzleTwitterHashtag[27] = "#wordcraft" + 27;
		DailyPuzzleTwitterHashtag[28] = "#wordcraft" + 28;
		DailyPuzzleTwitterHashtag[29] = "#wordcraft" + 29;
		DailyPuzzleTwitterHashtag[30] = "#wordcraft" + 30;
		DailyPuzzleTwitterHashtag[31] = "#wordcraft" + 31;
		DailyPuzzleTwitterHashtag[32] = "#wordcraft" + 32;
		DailyPuzzleTwitterHashtag[33] = "#wordcraft" + 33;
		DailyPuzzleTwitterHashtag[34] = "#wordcraft" + 34;
		DailyPuzzleTwitterHashtag[35] = "#wordcraft" + 35;
		DailyPuzzleTwitterHashtag[36] = "#wordcraft" + 36;
		DailyPuzzleTwitterHashtag[37] = "#wordcraft" + 37;
		DailyPuzzleTwitterHashtag[38] = "#wordcraft" + 38;
		DailyPuzzleTwitterHashtag[39] = "#wordcraft" + 39;
		DailyPuzzleTwitterHashtag[40] = "#wordcraft" + 40;
		DailyPuzzleTwitterHashtag[41] = "#wordcraft" + 41;
		DailyPuzzleTwitterHashtag[42] = "#wordcraft" + 42;
		DailyPuzzleTwitterHashtag[43] = "#wordcraft" + 43;
		DailyPuzzleTwitterHashtag[44] = "#wordcraft" + 44;
		DailyPuzzleTwitterHashtag[45] = "#wordcraft" + 45;
		DailyPuzzleTwitterHashtag[46] = "#wordcraft" + 46;
		DailyPuzzleTwitterHashtag[47] = "#wordcraft" + 47;
		DailyPuzzleTwitterHashtag[48] = "#wordcraft" + 48;
		DailyPuzzleTwitterHashtag[49] = "#wordcraft" + 49;
		DailyPuzzleTwitterHashtag[50] = "#wordcraft" + 50;
		DailyPuzzleTwitterHashtag[51] = "#wordcraft" + 51;
		DailyPuzzleTwitterHashtag[52] = "#wordcraft" + 52;
		DailyPuzzleTwitterHashtag[53] = "#wordcraft" + 53;
		DailyPuzzleTwitterHashtag[54] = "#wordcraft" + 54;
		DailyPuzzleTwitterHashtag[55] = "#wordcraft" + 55;
		DailyPuzzleTwitterHashtag[56] = "#wordcraft" + 56;
		DailyPuzzleTwitterHashtag[57] = "#wordcraft" + 57;
		DailyPuzzleTwitterHashtag[58] = "#wordcraft" + 58;
		DailyPuzzleTwitterHashtag[59] = "#wordcraft" + 59;
		DailyPuzzleTwitterHashtag[60] = "#wordcraft" + 60;
		DailyPuzzleTwitterHashtag[61] = "#wordcraft" + 61;
		DailyPuzzleTwitterHashtag[62] = "#wordcraft" + 62;
		DailyPuzzleTwitterHashtag[63] = "#wordcraft" + 63;
		DailyPuzzleTwitterHashtag[64] = "#wordcraft" + 64;
		DailyPuzzleTwitterHashtag[65] = "#wordcraft" + 65;
		DailyPuzzleTwitterHashtag[66] = "#wordcraft" + 66;
		DailyPuzzleTwitterHashtag[67] = "#wordcraft" + 67;
		DailyPuzzleTwitterHashtag[68] = "#wordcraft" + 68;
		DailyPuzzleTwitterHashtag[69] = "#wordcraft" + 69;
		DailyPuzzleTwitterHashtag[70] = "#wordcraft" + 70;
		DailyPuzzleTwitterHashtag[71] = "#wordcraft" + 71;
		DailyPuzzleTwitterHashtag[72] = "#wordcraft" + 72;
		DailyPuzzleTwitterHashtag[73] = "#wordcraft" + 73;
		DailyPuzzleTwitterHashtag[74] = "#wordcraft" + 74;
		DailyPuzzleTwitterHashtag[75] = "#wordcraft" + 75;
		DailyPuzzleTwitterHashtag[76] = "#wordcraft" + 76;
		DailyPuzzleTwitterHashtag[77] = "#wordcraft" + 77;
		DailyPuzzleTwitterHashtag[78] = "#wordcraft" + 78;
		DailyPuzzleTwitterHashtag[79] = "#wordcraft" + 79;
		DailyPuzzleTwitterHashtag[80] = "#wordcraft" + 80;
		DailyPuzzleTwitterHashtag[81] = "#wordcraft" + 81;
		DailyPuzzleTwitterHashtag[82] = "#wordcraft" + 82;
		DailyPuzzleTwitterHashtag[83] = "#wordcraft" + 83;
		DailyPuzzleTwitterHashtag[84] = "#wordcraft" + 84;
		DailyPuzzleTwitterHashtag[85] = "#wordcraft" + 85;
		DailyPuzzleTwitterHashtag[86] = "#wordcraft" + 86;
		DailyPuzzleTwitterHashtag[87] = "#wordcraft" + 87;
		DailyPuzzleTwitterHashtag[88] = "#wordcraft" + 88;
		DailyPuzzleTwitterHashtag[89] = "#wordcraft" + 89;
		DailyPuzzleTwitterHashtag[90] = "#wordcraft" + 90;
		DailyPuzzleTwitterHashtag[91] = "#wordcraft" + 91;
		DailyPuzzleTwitterHashtag[92] = "#wordcraft" + 92;
		DailyPuzzleTwitterHashtag[93] = "#wordcraft" + 93;
		DailyPuzzleTwitterHashtag[94] = "#wordcraft" + 94;
		DailyPuzzleTwitterHashtag[95] = "#wordcraft" + 95;
		DailyPuzzleTwitterHashtag[96] = "#wordcraft" + 96;
		DailyPuzzleTwitterHashtag[97] = "#wordcraft" + 97;
		DailyPuzzleTwitterHashtag[98] = "#wordcraft" + 98;
		DailyPuzzleTwitterHashtag[99] = "#wordcraft" + 99;
		DailyPuzzleTwitterHashtag[100] = "#wordcraft" + 100;
		DailyPuzzleTwitterHashtag[101] = "#wordcraft" + 101;
		DailyPuzzleTwitterHashtag[102] = "#wordcraft" + 102;
		DailyPuzzleTwitterHashtag[103] = "#wordcraft" + 103;
		DailyPuzzleTwitterHashtag[104] = "#wordcraft" + 104;
		DailyPuzzleTwitterHashtag[105] = "#wordcraft" + 105;
		DailyPuzzleTwitterHashtag[106] = "#wordcraft" + 106;
		DailyPuzzleTwitterHashtag[107] = "#wordcraft" + 107;
		DailyPuzzleTwitterHashtag[108] = "#wordcraft" + 108;
		DailyPuzzleTwitterHashtag[109] = "#wordcraft" + 109;
		DailyPuzzleTwitterHashtag[110] = "#wordcraft" + 110;
		DailyPuzzleTwitterHashtag[111] = "#wordcraft" + 111;
		DailyPuzzleTwitterHashtag[112] = "#wordcraft" + 112;
		DailyPuzzleTwitterHashtag[113] = "#wordcraft" + 113;
		DailyPuzzleTwitterHashtag[114] = "#wordcraft" + 114;
		DailyPuzzleTwitterHashtag[115] = "#wordcraft" + 115;
		DailyPuzzleTwitterHashtag[116] = "#wordcraft" + 116;
		DailyPuzzleTwitterHashtag[117] = "#wordcraft" + 117;
		DailyPuzzleTwitterHashtag[118] = "#wordcraft" + 118;
		DailyPuzzleTwitterHashtag[119] = "#wordcraft" + 119;
		DailyPuzzleTwitterHashtag[120] = "#wordcraft" + 120;
		DailyPuzzleTwitterHashtag[121] = "#wordcraft" + 121;
		DailyPuzzleTwitterHashtag[122] = "#wordcraft" + 122;
		DailyPuzzleTwitterHashtag[123] = "#wordcraft" + 123;
		DailyPuzzleTwitterHashtag[124] = "#wordcraft" + 124;
		DailyPuzzleTwitterHashtag[125] = "#wordcraft" + 125;
		DailyPuzzleTwitterHashtag[126] = "#wordcraft" + 126;
		DailyPuzzleTwitterHashtag[127] = "#wordcraft" + 127;
		DailyPuzzleTwitterHashtag[128] = "#wordcraft" + 128;
		DailyPuzzleTwitterHashtag[129] = "#wordcraft" + 129;
		DailyPuzzleTwitterHashtag[130] = "#wordcraft" + 130;
		DailyPuzzleTwitterHashtag[131] = "#wordcraft" + 131;
		DailyPuzzleTwitterHashtag[132] = "#wordcraft" + 132;
		DailyPuzzleTwitterHashtag[133] = "#wordcraft" + 133;
		DailyPuzzleTwitterHashtag[134] = "#wordcraft" + 134;
		DailyPuzzleTwitterHashtag[135] = "#wordcraft" + 135;
		DailyPuzzleTwitterHashtag[136] = "#wordcraft" + 136;
		DailyPuzzleTwitterHashtag[137] = "#wordcraft" + 137;
		DailyPuzzleTwitterHashtag[138] = "#wordcraft" + 138;
		DailyPuzzleTwitterHashtag[139] = "#wordcraft" + 139;
		DailyPuzzleTwitterHashtag[140] = "#wordcraft" + 140;
		DailyPuzzleTwitterHashtag[141] = "#wordcraft" + 141;
		DailyPuzzleTwitterHashtag[142] = "#wordcraft" + 142;
		DailyPuzzleTwitterHashtag[143] = "#wordcraft" + 143;
		DailyPuzzleTwitterHashtag[144] = "#wordcraft" + 144;
		DailyPuzzleTwitterHashtag[145] = "#wordcraft" + 145;
		DailyPuzzleTwitterHashtag[146] = "#wordcraft" + 146;
		DailyPuzzleTwitterHashtag[147] = "#wordcraft" + 147;
		DailyPuzzleTwitterHashtag[148] = "#wordcraft" + 148;
		DailyPuzzleTwitterHashtag[149] = "#wordcraft" + 149;
		DailyPuzzleTwitterHashtag[150] = "#wordcraft" + 150;
		DailyPuzzleTwitterHashtag[151] = "#wordcraft" + 151;
		DailyPuzzleTwitterHashtag[152] = "#wordcraft" + 152;
		DailyPuzzleTwitterHashtag[153] = "#wordcraft" + 153;
		DailyPuzzleTwitterHashtag[154] = "#wordcraft" + 154;
		DailyPuzzleTwitterHashtag[155] = "#wordcraft" + 155;
		DailyPuzzleTwitterHashtag[156] = "#wordcraft" + 156;
		DailyPuzzleTwitterHashtag[157] = "#wordcraft" + 157;
		DailyPuzzleTwitterHashtag[158] = "#wordcraft" + 158;
		DailyPuzzleTwitterHashtag[159] = "#wordcraft" + 159;
		DailyPuzzleTwitterHashtag[160] = "#wordcraft" + 160;
		DailyPuzzleTwitterHashtag[161] = "#wordcraft" + 161;
		DailyPuzzleTwitterHashtag[162] = "#wordcraft" + 162;
		DailyPuzzleTwitterHashtag[163] = "#wordcraft" + 163;
		DailyPuzzleTwitterHashtag[164] = "#wordcraft" + 164;
		DailyPuzzleTwitterHashtag[165] = "#wordcraft" + 165;
		DailyPuzzleTwitterHashtag[166] = "#wordcraft" + 166;
		DailyPuzzleTwitterHashtag[167] = "#wordcraft" + 167;
		DailyPuzzleTwitterHashtag[168] = "#wordcraft" + 168;
		DailyPuzzleTwitterHashtag[169] = "#wordcraft" + 169;
		DailyPuzzleTwitterHashtag[170] = "#wordcraft" + 170;
		DailyPuzzleTwitterHashtag[171] = "#wordcraft" + 171;
		DailyPuzzleTwitterHashtag[172] = "#wordcraft" + 172;
		DailyPuzzleTwitterHashtag[173] = "#wordcraft" + 173;
		DailyPuzzleTwitterHashtag[174] = "#wordcraft" + 174;
		DailyPuzzleTwitterHashtag[175] = "#wordcraft" + 175;
		DailyPuzzleTwitterHashtag[176] = "#wordcraft" + 176;
		DailyPuzzleTwitterHashtag[177] = "#wordcraft" + 177;
		DailyPuzzleTwitterHashtag[178] = "#wordcraft" + 178;
		DailyPuzzleTwitterHashtag[179] = "#wordcraft" + 179;
		DailyPuzzleTwitterHashtag[180] = "#wordcraft" + 180;
		DailyPuzzleTwitterHashtag[181] = "#wordcraft" + 181;
		DailyPuzzleTwitterHashtag[182] = "#wordcraft" + 182;
		DailyPuzzleTwitterHashtag[183] = "#wordcraft" + 183;
		DailyPuzzleTwitterHashtag[184] = "#wordcraft" + 184;
		DailyPuzzleTwitterHashtag[185] = "#wordcraft" + 185;
		DailyPuzzleTwitterHashtag[186] = "#wordcraft" + 186;
		DailyPuzzleTwitterHashtag[187] = "#wordcraft" + 187;
		DailyPuzzleTwitterHashtag[188] = "#wordcraft" + 188;
		DailyPuzzleTwitterHashtag[189] = "#wordcraft" + 189;
		DailyPuzzleTwitterHashtag[190] = "#wordcraft" + 190;
		DailyPuzzleTwitterHashtag[191] = "#wordcraft" + 191;
		DailyPuzzleTwitterHashtag[192] = "#wordcraft" + 192;
		DailyPuzzleTwitterHashtag[193] = "#wordcraft" + 193;
		DailyPuzzleTwitterHashtag[194] = "#wordcraft" + 194;
		DailyPuzzleTwitterHashtag[195] = "#wordcraft" + 195;
		DailyPuzzleTwitterHashtag[196] = "#wordcraft" + 196;
		DailyPuzzleTwitterHashtag[197] = "#wordcraft" + 197;
		DailyPuzzleTwitterHashtag[198] = "#wordcraft" + 198;
		DailyPuzzleTwitterHashtag[199] = "#wordcraft" + 199;
		// This literal is the same string the pattern above would build for 200, so a change to
		// the prefix has to be repeated here by hand.
		DailyPuzzleTwitterHashtag[200] = "#wordcraft200";
		
	}
	
	/// <summary>
	/// Fills a 10 by 11 grid: the first index is the theme row from 0 to 9 and the second is the
	/// puzzle column from 0 to 10, so the array needs at least those sizes. Every tag is a fixed
	/// literal rather than computed, and all 110 of them are distinct.
	/// </summary>
	public static void InitPuzzleHashtags( )
	{
		// 10 themes
		// atk
		NormalPuzzleTwitterHashtag[0,0] = "#wordcraft2001";
		// Within a row the number rises by one per column, so column c of row 0 holds 2001 + c,
		// and column 10 holds 2011.
		NormalPuzzleTwitterHashtag[0,1] = "#wordcraft2002";
		NormalPuzzleTwitterHashtag[0,2] = "#wordcraft2003";
		NormalPuzzleTwitterHashtag[0,3] = "#wordcraft2004";
		NormalPuzzleTwitterHashtag[0,4] = "#wordcraft2005";
		NormalPuzzleTwitterHashtag[0,5] = "#wordcraft2006";
		NormalPuzzleTwitterHashtag[0,6] = "#wordcraft2007";
		NormalPuzzleTwitterHashtag[0,7] = "#wordcraft2008";
		NormalPuzzleTwitterHashtag[0,8] = "#wordcraft2009";
		NormalPuzzleTwitterHashtag[0,9] = "#wordcraft2010";
		NormalPuzzleTwitterHashtag[0,10] = "#wordcraft2011";
		
		// coc
		NormalPuzzleTwitterHashtag[1,0] = "#wordcraft2021";
		// Row 1 starts at 2021 rather than at 2012, right after row 0. So 2012 to 2020 are never
		// assigned, and row 0 does not fit the formula the later rows share.
		NormalPuzzleTwitterHashtag[1,1] = "#wordcraft2022";
		NormalPuzzleTwitterHashtag[1,2] = "#wordcraft2023";
		NormalPuzzleTwitterHashtag[1,3] = "#wordcraft2024";
		NormalPuzzleTwitterHashtag[1,4] = "#wordcraft2025";
		NormalPuzzleTwitterHashtag[1,5] = "#wordcraft2026";
		NormalPuzzleTwitterHashtag[1,6] = "#wordcraft2027";
		NormalPuzzleTwitterHashtag[1,7] = "#wordcraft2028";
		NormalPuzzleTwitterHashtag[1,8] = "#wordcraft2029";
		NormalPuzzleTwitterHashtag[1,9] = "#wordcraft2030";
		NormalPuzzleTwitterHashtag[1,10] = "#wordcraft2031";
		
		// men		
		NormalPuzzleTwitterHashtag[2,0] = "#wordcraft2032";
		// From row 1 on, each row starts 11 above the previous one, so the number is 2021 + 11 ×
		// (row − 1) + column; row 2, column 0 gives 2021 + 11 + 0 = 2032.
		NormalPuzzleTwitterHashtag[2,1] = "#wordcraft2033";
		NormalPuzzleTwitterHashtag[2,2] = "#wordcraft2034";
		NormalPuzzleTwitterHashtag[2,3] = "#wordcraft2035";
		NormalPuzzleTwitterHashtag[2,4] = "#wordcraft2036";
		NormalPuzzleTwitterHashtag[2,5] = "#wordcraft2037";
		NormalPuzzleTwitterHashtag[2,6] = "#wordcraft2038";
		NormalPuzzleTwitterHashtag[2,7] = "#wordcraft2039";
		NormalPuzzleTwitterHashtag[2,8] = "#wordcraft2040";
		NormalPuzzleTwitterHashtag[2,9] = "#wordcraft2041";
		NormalPuzzleTwitterHashtag[2,10] = "#wordcraft2042";
		
		// min
		NormalPuzzleTwitterHashtag[3,0] = "#wordcraft2043";
		NormalPuzzleTwitterHashtag[3,1] = "#wordcraft2044";
		NormalPuzzleTwitterHashtag[3,2] = "#wordcraft2045";
		NormalPuzzleTwitterHashtag[3,3] = "#wordcraft2046";
		NormalPuzzleTwitterHashtag[3,4] = "#wordcraft2047";
		NormalPuzzleTwitterHashtag[3,5] = "#wordcraft2048";
		NormalPuzzleTwitterHashtag[3,6] = "#wordcraft2049";
		NormalPuzzleTwitterHashtag[3,7] = "#wordcraft2050";
		NormalPuzzleTwitterHashtag[3,8] = "#wordcraft2051";
		NormalPuzzleTwitterHashtag[3,9] = "#wordcraft2052";
		NormalPuzzleTwitterHashtag[3,10] = "#wordcraft2053";
		
		// nat	
		NormalPuzzleTwitterHashtag[4,0] = "#wordcraft2054";
		NormalPuzzleTwitterHashtag[4,1] = "#wordcraft2055";
		NormalPuzzleTwitterHashtag[4,2] = "#wordcraft2056";
		NormalPuzzleTwitterHashtag[4,3] = "#wordcraft2057";
		NormalPuzzleTwitterHashtag[4,4] = "#wordcraft2058";
		NormalPuzzleTwitterHashtag[4,5] = "#wordcraft2059";
		NormalPuzzleTwitterHashtag[4,6] = "#wordcraft2060";
		NormalPuzzleTwitterHashtag[4,7] = "#wordcraft2061";
		NormalPuzzleTwitterHashtag[4,8] = "#wordcraft2062";
		NormalPuzzleTwitterHashtag[4,9] = "#wordcraft2063";
		NormalPuzzleTwitterHashtag[4,10] = "#wordcraft2064";
		
		// nww
		NormalPuzzleTwitterHashtag[5,0] = "#wordcraft2065";
		NormalPuzzleTwitterHashtag[5,1] = "#wordcraft2066";
		NormalPuzzleTwitterHashtag[5,2] = "#wordcraft2067";
		NormalPuzzleTwitterHashtag[5,3] = "#wordcraft2068";
		NormalPuzzleTwitterHashtag[5,4] = "#wordcraft2069";
		NormalPuzzleTwitterHashtag[5,5] = "#wordcraft2070";
		NormalPuzzleTwitterHashtag[5,6] = "#wordcraft2071";
		NormalPuzzleTwitterHashtag[5,7] = "#wordcraft2072";
		NormalPuzzleTwitterHashtag[5,8] = "#wordcraft2073";
		NormalPuzzleTwitterHashtag[5,9] = "#wordcraft2074";
		NormalPuzzleTwitterHashtag[5,10] = "#wordcraft2075";
		
		// pet		
		NormalPuzzleTwitterHashtag[6,0] = "#wordcraft2076";
		NormalPuzzleTwitterHashtag[6,1] = "#wordcraft2077";
		NormalPuzzleTwitterHashtag[6,2] = "#wordcraft2078";
		NormalPuzzleTwitterHashtag[6,3] = "#wordcraft2079";
		NormalPuzzleTwitterHashtag[6,4] = "#wordcraft2080";
		NormalPuzzleTwitterHashtag[6,5] = "#wordcraft2081";
		NormalPuzzleTwitterHashtag[6,6] = "#wordcraft2082";
		NormalPuzzleTwitterHashtag[6,7] = "#wordcraft2083";
		NormalPuzzleTwitterHashtag[6,8] = "#wordcraft2084";
		NormalPuzzleTwitterHashtag[6,9] = "#wordcraft2085";
		NormalPuzzleTwitterHashtag[6,10] = "#wordcraft2086";
		
		// roc		
		NormalPuzzleTwitterHashtag[7,0] = "#wordcraft2087";
		NormalPuzzleTwitterHashtag[7,1] = "#wordcraft2088";
		NormalPuzzleTwitterHashtag[7,2] = "#wordcraft2089";
		NormalPuzzleTwitterHashtag[7,3] = "#wordcraft2090";
		NormalPuzzleTwitterHashtag[7,4] = "#wordcraft2091";
		NormalPuzzleTwitterHashtag[7,5] = "#wordcraft2092";
		NormalPuzzleTwitterHashtag[7,6] = "#wordcraft2093";
		NormalPuzzleTwitterHashtag[7,7] = "#wordcraft2094";
		NormalPuzzleTwitterHashtag[7,8] = "#wordcraft2095";
		NormalPuzzleTwitterHashtag[7,9] = "#wordcraft2096";
		NormalPuzzleTwitterHashtag[7,10] = "#wordcraft2097";
		
		// sum		
		NormalPuzzleTwitterHashtag[8,0] = "#wordcraft2098";
		NormalPuzzleTwitterHashtag[8,1] = "#wordcraft2099";
		// Row 8 crosses from 2099 to 2100 at this column. The numbers stay four digits throughout,
		// so every normal tag has the same length, unlike the daily tags.
		NormalPuzzleTwitterHashtag[8,2] = "#wordcraft2100";
		NormalPuzzleTwitterHashtag[8,3] = "#wordcraft2101";
		NormalPuzzleTwitterHashtag[8,4] = "#wordcraft2102";
		NormalPuzzleTwitterHashtag[8,5] = "#wordcraft2103";
		NormalPuzzleTwitterHashtag[8,6] = "#wordcraft2104";
		NormalPuzzleTwitterHashtag[8,7] = "#wordcraft2105";
		NormalPuzzleTwitterHashtag[8,8] = "#wordcraft2106";
		NormalPuzzleTwitterHashtag[8,9] = "#wordcraft2107";
		NormalPuzzleTwitterHashtag[8,10] = "#wordcraft2108";
		
		// Row 9 closes the grid: 2021 + 11 × 8 + 0 = 2109 here, and column 10 ends at 2119, the
		// highest number in the grid.
		NormalPuzzleTwitterHashtag[9,0] = "#wordcraft2109";
		NormalPuzzleTwitterHashtag[9,1] = "#wordcraft2110";
		NormalPuzzleTwitterHashtag[9,2] = "#wordcraft2111";
		NormalPuzzleTwitterHashtag[9,3] = "#wordcraft2112";
		NormalPuzzleTwitterHashtag[9,4] = "#wordcraft2113";
		NormalPuzzleTwitterHashtag[9,5] = "#wordcraft2114";
		NormalPuzzleTwitterHashtag[9,6] = "#wordcraft2115";
		NormalPuzzleTwitterHashtag[9,7] = "#wordcraft2116";
		NormalPuzzleTwitterHashtag[9,8] = "#wordcraft2117";
		NormalPuzzleTwitterHashtag[9,9] = "#wordcraft2118";
		NormalPuzzleTwitterHashtag[9,10] = "#wordcraft2119";
		
	}

	/// <summary>
	/// Opens the Android share chooser with an invite. The arguments go in order as message text,
	/// subject, chooser title and image path. The text ends with the invite link after a line
	/// break, and the caller's path is passed on unchanged.
	/// </summary>
	private static void ShareInviteFriend( string path )
	{		
		EtceteraAndroid.shareWithNativeShareIntent("Download it from here\n" + ViralAddress_Invite_Friend,
		                                           				                                           "Check this game out", "Sharing a screenshot and text...", path );		
	}
	
	/// <summary>
	/// Builds a download message of three lines: the title line, a link labelled iOS and a link
	/// labelled Android. The badge subject and chooser title are fixed literals, and path is
	/// forwarded unchanged as the last argument.
	/// </summary>
	private static void ShareBadgeUnlocked( string path )
	{
		EtceteraAndroid.shareWithNativeShareIntent("TriviaCraft - download and play\niOS " + ViralAddress_Finishpuzzle_Link_TwitteriOS  + "\nAndroid " + ViralAddress_Finishpuzzle_Link_TwitterAndroid,
		                                           				                                                                 "I just unlocked this TriviaCraft badge", "Sharing a screenshot and text...", path );		
	}
	
	/// <summary>
	/// Picks the localisation row whose text fills the "Know ... ?" question, then shares it with
	/// the iPhone and Android links on separate lines. The column is the current language's enum
	/// value cast to int, so the word is shown in the player's language.
	/// </summary>
	private static void ShareAskForHelp( string path )
	{		
		// The static flag alone chooses the branch: currentCategory and currentTheme are ignored
		// while it is set, and activeDailyPuzzle is ignored while it is clear.
		if( doingDailyPuzzles )
		{
			// Daily puzzles read their word name from their daily text: daily puzzle 4 reads row
			// 217, and a generated daily its theme's row.
			int localisationPos = GetDailyTextId(activeDailyPuzzle);
			// The row from GetDailyTextId must fall inside the first dimension of
			// localisedTextArray, and the language value inside the second. Otherwise the lookup
			// throws IndexOutOfRangeException before anything is shared.
			EtceteraAndroid.shareWithNativeShareIntent("iPhone " + ViralAddress_AskForHelp_TwitteriOS  + "\nAndroid " + ViralAddress_AskForHelp_TwitterAndroid,
		    		                               				                                                 "Know " + QuizLanguage.localisedTextArray[localisationPos,(int)QuizLanguage.languageUsed] + " ? - Help me figure out this word!", "Sharing a screenshot and text...", path );		
		}
		else
		{
			// Themed puzzles use rows from 11 upward. The row grows with the category scaled by
			// the themes per category, plus the theme index.
			int localisationPos= 11 + ((int)currentCategory*QuizData.NUM_THEMES) + (int)currentTheme ;			
			
			// Traced: category 0 with theme 0 reads row 11, and category 1 with theme 0 reads row
			// 11 + NUM_THEMES. So each category owns a block of NUM_THEMES rows, and a theme index
			// at or above NUM_THEMES would read into the next category's block.
			EtceteraAndroid.shareWithNativeShareIntent("iPhone " + ViralAddress_AskForHelp_TwitteriOS  + "\nAndroid " + ViralAddress_AskForHelp_TwitterAndroid,
		    		                               				                                                 "Know check " + QuizLanguage.localisedTextArray[localisationPos,(int)QuizLanguage.languageUsed] + " ? - Help me figure out this word!", "Sharing a screenshot and text...", path );		
		}
		
	}

	/// <summary>
	/// Pairs a name with a float time. Being a struct, it is copied on assignment, so changing a
	/// copy's time leaves the stored value as it was.
	/// </summary>
	public struct TimedItem
	{
		public string name;
		public float time;
		
		public TimedItem(string name,float time)
		{
			this.name = name;
			this.time = time;
		}	
	}

	/// <summary>
	/// Holds one news entry. Its two action-type fields have types named LastActionType and
	/// lastActionType, which differ only in letter case; C# treats them as separate types, and each
	/// field is filled from its own constructor argument.
	/// </summary>
	public struct NewsStruct
	{
		public string name;
		public double timestamp;
		public LastActionType lastAction;
		public int lastActionData;
		public lastActionType lastactionType;
		public string desc;
		public Badges badge;
		public int systemIcon;

		/// <summary>
		/// Copies each stored argument into the field of the same name, so all eight fields are
		/// set, as a struct constructor must do before it returns.
		/// </summary>
		public NewsStruct(string name, double timestamp, LastActionType lastAction, int lastActionData, lastActionType lastactionType, string desc, bool usedInNewsticker, Badges badge, int systemIcon )
		{
			this.name = name;
			this.timestamp = timestamp;
			this.lastAction = lastAction;
			this.lastActionData = lastActionData;
			this.lastactionType = lastactionType;
			this.desc = desc;
			this.badge = badge;
			this.systemIcon = systemIcon;
		}	
	}	

	/// <summary>
	/// Records one action as its type, an int payload, a description and a double time stamp, taken
	/// in that order by the constructor.
	/// </summary>
	public struct LastActionStruct
	{
		public LastActionType lastAction;
		public int lastActionData;
		public string lastActionDesc;
		public double timeStamp;

		/// <summary>
		/// Assigns all four fields, which a struct constructor is required to do before it returns.
		/// </summary>
		public LastActionStruct( LastActionType lastAction, int lastActionData, string lastActionDesc, double timeStamp)
		{
			this.lastAction = lastAction;
			this.lastActionData = lastActionData;
			this.lastActionDesc = lastActionDesc;
			this.timeStamp = timeStamp;		
		}
	}

	/// <summary>
	/// The reward's own name. The chest tables' names (Nothing, Extras, ...) are aliases of
	/// rewards, and ToString may give the alias: a 50-coin video would log as Nothing. The rewards
	/// are declared first, in value order.
	/// </summary>
	private static string BonusTypeName(BonusType type)
	{
		// Enum constants are public static fields, so this array holds one FieldInfo per declared
		// name, aliases included. Indexing it by the numeric value picks the declared name at that
		// position, so value 0 returns the first declared name. A negative value, or one not below
		// the field count, throws IndexOutOfRangeException.
		return typeof(BonusType).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)[(int)type].Name;
	}

	/// <summary>
	/// Pairs a bonus type with a chance that is stored as an int, even though the constructor
	/// accepts a float.
	/// </summary>
	public struct bonusPercentage
	{
		public BonusType bonusType;
		public int chance;

		public bonusPercentage(BonusType bonusType, float chance)
		{
			this.bonusType = bonusType;
			// The cast drops the fraction toward zero, so 12.9 becomes 12 and 0.5 becomes 0. A
			// float outside the int range gives an unspecified result in an unchecked context.
			this.chance = (int)chance;
		}	
	}
}
