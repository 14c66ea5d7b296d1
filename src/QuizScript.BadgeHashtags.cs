/*
 * Builds a table of hashtag strings, one per badge, by writing into the static BadgeTwitterHashtag
 * array that QuizScript can reach. Each slot gets the literal prefix "#wordcraft" followed by the
 * text of one Badges constant, so the slot number is the only link between a badge and its tag.
 * The slots follow a fixed layout: one initial badge, then ten categories of twenty tiers each,
 * then twenty common, twenty rare and ten epic badges. Because the array is static, one call to
 * InitBadgeHashtags serves every QuizScript instance, and reads by index see whatever the array
 * held before until that call has run.
 */
using UnityEngine;

public partial class QuizScript : MonoBehaviour
{
    /// <summary>
    /// Writes every index from 0 through 250 and returns nothing, so the array must already exist
    /// with a length of at least 251. A null array throws NullReferenceException on the first
    /// write. An array that is too short throws IndexOutOfRangeException at the first index past
    /// its end, leaving the earlier slots already filled. Slots beyond 250 in a larger array are
    /// left untouched. Each statement writes a different slot and reads nothing back, so their
    /// order does not matter, and calling the method again rewrites the same values.
    /// </summary>
    public static void InitBadgeHashtags()
    {
        // Slot 0 holds the one badge that sits outside the tier and rarity groups, which is why
        // every group after it starts one index later. Because the left operand is a string, C#
        // appends the constant's ToString text whatever its type.
        BadgeTwitterHashtag[0] = "#wordcraft" + Badges.BADGE_INITITAL;
        // Categories fill slots 1 to 200 with twenty tiers each, and the index is (category − 1) ×
        // 20 + tier. For example, CAT1_TIER1 gives 0 × 20 + 1 = 1, and CAT1_TIER20 gives 20, the
        // last slot of the first category.
        BadgeTwitterHashtag[1] = "#wordcraft" + Badges.BADGE_CAT1_TIER1;
        BadgeTwitterHashtag[2] = "#wordcraft" + Badges.BADGE_CAT1_TIER2;
        BadgeTwitterHashtag[3] = "#wordcraft" + Badges.BADGE_CAT1_TIER3;
        BadgeTwitterHashtag[4] = "#wordcraft" + Badges.BADGE_CAT1_TIER4;
        BadgeTwitterHashtag[5] = "#wordcraft" + Badges.BADGE_CAT1_TIER5;
        BadgeTwitterHashtag[6] = "#wordcraft" + Badges.BADGE_CAT1_TIER6;
        BadgeTwitterHashtag[7] = "#wordcraft" + Badges.BADGE_CAT1_TIER7;
        BadgeTwitterHashtag[8] = "#wordcraft" + Badges.BADGE_CAT1_TIER8;
        BadgeTwitterHashtag[9] = "#wordcraft" + Badges.BADGE_CAT1_TIER9;
        BadgeTwitterHashtag[10] = "#wordcraft" + Badges.BADGE_CAT1_TIER10;
        BadgeTwitterHashtag[11] = "#wordcraft" + Badges.BADGE_CAT1_TIER11;
        BadgeTwitterHashtag[12] = "#wordcraft" + Badges.BADGE_CAT1_TIER12;
        BadgeTwitterHashtag[13] = "#wordcraft" + Badges.BADGE_CAT1_TIER13;
        BadgeTwitterHashtag[14] = "#wordcraft" + Badges.BADGE_CAT1_TIER14;
        BadgeTwitterHashtag[15] = "#wordcraft" + Badges.BADGE_CAT1_TIER15;
        BadgeTwitterHashtag[16] = "#wordcraft" + Badges.BADGE_CAT1_TIER16;
        BadgeTwitterHashtag[17] = "#wordcraft" + Badges.BADGE_CAT1_TIER17;
        BadgeTwitterHashtag[18] = "#wordcraft" + Badges.BADGE_CAT1_TIER18;
        BadgeTwitterHashtag[19] = "#wordcraft" + Badges.BADGE_CAT1_TIER19;
        BadgeTwitterHashtag[20] = "#wordcraft" + Badges.BADGE_CAT1_TIER20;
        // Category 2 starts right after category 1's twentieth tier: (2 − 1) × 20 + 1 = 21. Its
        // TIER20 lands on 40, so the category covers slots 21 to 40.
        BadgeTwitterHashtag[21] = "#wordcraft" + Badges.BADGE_CAT2_TIER1;
        BadgeTwitterHashtag[22] = "#wordcraft" + Badges.BADGE_CAT2_TIER2;
        BadgeTwitterHashtag[23] = "#wordcraft" + Badges.BADGE_CAT2_TIER3;
        BadgeTwitterHashtag[24] = "#wordcraft" + Badges.BADGE_CAT2_TIER4;
        BadgeTwitterHashtag[25] = "#wordcraft" + Badges.BADGE_CAT2_TIER5;
        BadgeTwitterHashtag[26] = "#wordcraft" + Badges.BADGE_CAT2_TIER6;
        BadgeTwitterHashtag[27] = "#wordcraft" + Badges.BADGE_CAT2_TIER7;
        BadgeTwitterHashtag[28] = "#wordcraft" + Badges.BADGE_CAT2_TIER8;
        BadgeTwitterHashtag[29] = "#wordcraft" + Badges.BADGE_CAT2_TIER9;
        BadgeTwitterHashtag[30] = "#wordcraft" + Badges.BADGE_CAT2_TIER10;
        BadgeTwitterHashtag[31] = "#wordcraft" + Badges.BADGE_CAT2_TIER11;
        BadgeTwitterHashtag[32] = "#wordcraft" + Badges.BADGE_CAT2_TIER12;
        BadgeTwitterHashtag[33] = "#wordcraft" + Badges.BADGE_CAT2_TIER13;
        BadgeTwitterHashtag[34] = "#wordcraft" + Badges.BADGE_CAT2_TIER14;
        BadgeTwitterHashtag[35] = "#wordcraft" + Badges.BADGE_CAT2_TIER15;
        BadgeTwitterHashtag[36] = "#wordcraft" + Badges.BADGE_CAT2_TIER16;
        BadgeTwitterHashtag[37] = "#wordcraft" + Badges.BADGE_CAT2_TIER17;
        BadgeTwitterHashtag[38] = "#wordcraft" + Badges.BADGE_CAT2_TIER18;
        BadgeTwitterHashtag[39] = "#wordcraft" + Badges.BADGE_CAT2_TIER19;
        BadgeTwitterHashtag[40] = "#wordcraft" + Badges.BADGE_CAT2_TIER20;
        // Category 3 covers slots 41 to 60. For example, CAT3_TIER7 gives 2 × 20 + 7 = 47, which
        // matches the assignment a few lines below.
        BadgeTwitterHashtag[41] = "#wordcraft" + Badges.BADGE_CAT3_TIER1;
        BadgeTwitterHashtag[42] = "#wordcraft" + Badges.BADGE_CAT3_TIER2;
        BadgeTwitterHashtag[43] = "#wordcraft" + Badges.BADGE_CAT3_TIER3;
        BadgeTwitterHashtag[44] = "#wordcraft" + Badges.BADGE_CAT3_TIER4;
        BadgeTwitterHashtag[45] = "#wordcraft" + Badges.BADGE_CAT3_TIER5;
        BadgeTwitterHashtag[46] = "#wordcraft" + Badges.BADGE_CAT3_TIER6;
        BadgeTwitterHashtag[47] = "#wordcraft" + Badges.BADGE_CAT3_TIER7;
        BadgeTwitterHashtag[48] = "#wordcraft" + Badges.BADGE_CAT3_TIER8;
        BadgeTwitterHashtag[49] = "#wordcraft" + Badges.BADGE_CAT3_TIER9;
        BadgeTwitterHashtag[50] = "#wordcraft" + Badges.BADGE_CAT3_TIER10;
        BadgeTwitterHashtag[51] = "#wordcraft" + Badges.BADGE_CAT3_TIER11;
        BadgeTwitterHashtag[52] = "#wordcraft" + Badges.BADGE_CAT3_TIER12;
        BadgeTwitterHashtag[53] = "#wordcraft" + Badges.BADGE_CAT3_TIER13;
        BadgeTwitterHashtag[54] = "#wordcraft" + Badges.BADGE_CAT3_TIER14;
        BadgeTwitterHashtag[55] = "#wordcraft" + Badges.BADGE_CAT3_TIER15;
        BadgeTwitterHashtag[56] = "#wordcraft" + Badges.BADGE_CAT3_TIER16;
        BadgeTwitterHashtag[57] = "#wordcraft" + Badges.BADGE_CAT3_TIER17;
        BadgeTwitterHashtag[58] = "#wordcraft" + Badges.BADGE_CAT3_TIER18;
        BadgeTwitterHashtag[59] = "#wordcraft" + Badges.BADGE_CAT3_TIER19;
        BadgeTwitterHashtag[60] = "#wordcraft" + Badges.BADGE_CAT3_TIER20;
        // Category 4 covers slots 61 to 80. For example, CAT4_TIER12 gives 3 × 20 + 12 = 72, so
        // each tier is still at its category base plus its tier number.
        BadgeTwitterHashtag[61] = "#wordcraft" + Badges.BADGE_CAT4_TIER1;
        BadgeTwitterHashtag[62] = "#wordcraft" + Badges.BADGE_CAT4_TIER2;
        BadgeTwitterHashtag[63] = "#wordcraft" + Badges.BADGE_CAT4_TIER3;
        BadgeTwitterHashtag[64] = "#wordcraft" + Badges.BADGE_CAT4_TIER4;
        BadgeTwitterHashtag[65] = "#wordcraft" + Badges.BADGE_CAT4_TIER5;
        BadgeTwitterHashtag[66] = "#wordcraft" + Badges.BADGE_CAT4_TIER6;
        BadgeTwitterHashtag[67] = "#wordcraft" + Badges.BADGE_CAT4_TIER7;
        BadgeTwitterHashtag[68] = "#wordcraft" + Badges.BADGE_CAT4_TIER8;
        BadgeTwitterHashtag[69] = "#wordcraft" + Badges.BADGE_CAT4_TIER9;
        BadgeTwitterHashtag[70] = "#wordcraft" + Badges.BADGE_CAT4_TIER10;
        BadgeTwitterHashtag[71] = "#wordcraft" + Badges.BADGE_CAT4_TIER11;
        BadgeTwitterHashtag[72] = "#wordcraft" + Badges.BADGE_CAT4_TIER12;
        BadgeTwitterHashtag[73] = "#wordcraft" + Badges.BADGE_CAT4_TIER13;
        BadgeTwitterHashtag[74] = "#wordcraft" + Badges.BADGE_CAT4_TIER14;
        BadgeTwitterHashtag[75] = "#wordcraft" + Badges.BADGE_CAT4_TIER15;
        BadgeTwitterHashtag[76] = "#wordcraft" + Badges.BADGE_CAT4_TIER16;
        BadgeTwitterHashtag[77] = "#wordcraft" + Badges.BADGE_CAT4_TIER17;
        BadgeTwitterHashtag[78] = "#wordcraft" + Badges.BADGE_CAT4_TIER18;
        BadgeTwitterHashtag[79] = "#wordcraft" + Badges.BADGE_CAT4_TIER19;
        BadgeTwitterHashtag[80] = "#wordcraft" + Badges.BADGE_CAT4_TIER20;
        // Category 5 covers slots 81 to 100. Its TIER20 gives 4 × 20 + 20 = 100, which is the last
        // slot before category 6 begins at 101.
        BadgeTwitterHashtag[81] = "#wordcraft" + Badges.BADGE_CAT5_TIER1;
        BadgeTwitterHashtag[82] = "#wordcraft" + Badges.BADGE_CAT5_TIER2;
        BadgeTwitterHashtag[83] = "#wordcraft" + Badges.BADGE_CAT5_TIER3;
        BadgeTwitterHashtag[84] = "#wordcraft" + Badges.BADGE_CAT5_TIER4;
        BadgeTwitterHashtag[85] = "#wordcraft" + Badges.BADGE_CAT5_TIER5;
        BadgeTwitterHashtag[86] = "#wordcraft" + Badges.BADGE_CAT5_TIER6;
        BadgeTwitterHashtag[87] = "#wordcraft" + Badges.BADGE_CAT5_TIER7;
        BadgeTwitterHashtag[88] = "#wordcraft" + Badges.BADGE_CAT5_TIER8;
        BadgeTwitterHashtag[89] = "#wordcraft" + Badges.BADGE_CAT5_TIER9;
        BadgeTwitterHashtag[90] = "#wordcraft" + Badges.BADGE_CAT5_TIER10;
        BadgeTwitterHashtag[91] = "#wordcraft" + Badges.BADGE_CAT5_TIER11;
        BadgeTwitterHashtag[92] = "#wordcraft" + Badges.BADGE_CAT5_TIER12;
        BadgeTwitterHashtag[93] = "#wordcraft" + Badges.BADGE_CAT5_TIER13;
        BadgeTwitterHashtag[94] = "#wordcraft" + Badges.BADGE_CAT5_TIER14;
        BadgeTwitterHashtag[95] = "#wordcraft" + Badges.BADGE_CAT5_TIER15;
        BadgeTwitterHashtag[96] = "#wordcraft" + Badges.BADGE_CAT5_TIER16;
        BadgeTwitterHashtag[97] = "#wordcraft" + Badges.BADGE_CAT5_TIER17;
        BadgeTwitterHashtag[98] = "#wordcraft" + Badges.BADGE_CAT5_TIER18;
        BadgeTwitterHashtag[99] = "#wordcraft" + Badges.BADGE_CAT5_TIER19;
        BadgeTwitterHashtag[100] = "#wordcraft" + Badges.BADGE_CAT5_TIER20;
        // Category 6 covers slots 101 to 120. For example, CAT6_TIER9 gives 5 × 20 + 9 = 109, so
        // the slot number and the line order stay in step.
        BadgeTwitterHashtag[101] = "#wordcraft" + Badges.BADGE_CAT6_TIER1;
        BadgeTwitterHashtag[102] = "#wordcraft" + Badges.BADGE_CAT6_TIER2;
        BadgeTwitterHashtag[103] = "#wordcraft" + Badges.BADGE_CAT6_TIER3;
        BadgeTwitterHashtag[104] = "#wordcraft" + Badges.BADGE_CAT6_TIER4;
        BadgeTwitterHashtag[105] = "#wordcraft" + Badges.BADGE_CAT6_TIER5;
        BadgeTwitterHashtag[106] = "#wordcraft" + Badges.BADGE_CAT6_TIER6;
        BadgeTwitterHashtag[107] = "#wordcraft" + Badges.BADGE_CAT6_TIER7;
        BadgeTwitterHashtag[108] = "#wordcraft" + Badges.BADGE_CAT6_TIER8;
        BadgeTwitterHashtag[109] = "#wordcraft" + Badges.BADGE_CAT6_TIER9;
        BadgeTwitterHashtag[110] = "#wordcraft" + Badges.BADGE_CAT6_TIER10;
        BadgeTwitterHashtag[111] = "#wordcraft" + Badges.BADGE_CAT6_TIER11;
        BadgeTwitterHashtag[112] = "#wordcraft" + Badges.BADGE_CAT6_TIER12;
        BadgeTwitterHashtag[113] = "#wordcraft" + Badges.BADGE_CAT6_TIER13;
        BadgeTwitterHashtag[114] = "#wordcraft" + Badges.BADGE_CAT6_TIER14;
        BadgeTwitterHashtag[115] = "#wordcraft" + Badges.BADGE_CAT6_TIER15;
        BadgeTwitterHashtag[116] = "#wordcraft" + Badges.BADGE_CAT6_TIER16;
        BadgeTwitterHashtag[117] = "#wordcraft" + Badges.BADGE_CAT6_TIER17;
        BadgeTwitterHashtag[118] = "#wordcraft" + Badges.BADGE_CAT6_TIER18;
        BadgeTwitterHashtag[119] = "#wordcraft" + Badges.BADGE_CAT6_TIER19;
        BadgeTwitterHashtag[120] = "#wordcraft" + Badges.BADGE_CAT6_TIER20;
        // Category 7 covers slots 121 to 140. For example, CAT7_TIER15 gives 6 × 20 + 15 = 135. If
        // the number of tiers per category changed, every slot from here to the end would shift,
        // because each index is written out by hand rather than computed.
        BadgeTwitterHashtag[121] = "#wordcraft" + Badges.BADGE_CAT7_TIER1;
        BadgeTwitterHashtag[122] = "#wordcraft" + Badges.BADGE_CAT7_TIER2;
        BadgeTwitterHashtag[123] = "#wordcraft" + Badges.BADGE_CAT7_TIER3;
        BadgeTwitterHashtag[124] = "#wordcraft" + Badges.BADGE_CAT7_TIER4;
        BadgeTwitterHashtag[125] = "#wordcraft" + Badges.BADGE_CAT7_TIER5;
        BadgeTwitterHashtag[126] = "#wordcraft" + Badges.BADGE_CAT7_TIER6;
        BadgeTwitterHashtag[127] = "#wordcraft" + Badges.BADGE_CAT7_TIER7;
        BadgeTwitterHashtag[128] = "#wordcraft" + Badges.BADGE_CAT7_TIER8;
        BadgeTwitterHashtag[129] = "#wordcraft" + Badges.BADGE_CAT7_TIER9;
        BadgeTwitterHashtag[130] = "#wordcraft" + Badges.BADGE_CAT7_TIER10;
        BadgeTwitterHashtag[131] = "#wordcraft" + Badges.BADGE_CAT7_TIER11;
        BadgeTwitterHashtag[132] = "#wordcraft" + Badges.BADGE_CAT7_TIER12;
        BadgeTwitterHashtag[133] = "#wordcraft" + Badges.BADGE_CAT7_TIER13;
        BadgeTwitterHashtag[134] = "#wordcraft" + Badges.BADGE_CAT7_TIER14;
        BadgeTwitterHashtag[135] = "#wordcraft" + Badges.BADGE_CAT7_TIER15;
        BadgeTwitterHashtag[136] = "#wordcraft" + Badges.BADGE_CAT7_TIER16;
        BadgeTwitterHashtag[137] = "#wordcraft" + Badges.BADGE_CAT7_TIER17;
        BadgeTwitterHashtag[138] = "#wordcraft" + Badges.BADGE_CAT7_TIER18;
        BadgeTwitterHashtag[139] = "#wordcraft" + Badges.BADGE_CAT7_TIER19;
        BadgeTwitterHashtag[140] = "#wordcraft" + Badges.BADGE_CAT7_TIER20;
        // Category 8 covers slots 141 to 160. For example, CAT8_TIER3 gives 7 × 20 + 3 = 143.
        BadgeTwitterHashtag[141] = "#wordcraft" + Badges.BADGE_CAT8_TIER1;
        BadgeTwitterHashtag[142] = "#wordcraft" + Badges.BADGE_CAT8_TIER2;
        BadgeTwitterHashtag[143] = "#wordcraft" + Badges.BADGE_CAT8_TIER3;
        BadgeTwitterHashtag[144] = "#wordcraft" + Badges.BADGE_CAT8_TIER4;
        BadgeTwitterHashtag[145] = "#wordcraft" + Badges.BADGE_CAT8_TIER5;
        BadgeTwitterHashtag[146] = "#wordcraft" + Badges.BADGE_CAT8_TIER6;
        BadgeTwitterHashtag[147] = "#wordcraft" + Badges.BADGE_CAT8_TIER7;
        BadgeTwitterHashtag[148] = "#wordcraft" + Badges.BADGE_CAT8_TIER8;
        BadgeTwitterHashtag[149] = "#wordcraft" + Badges.BADGE_CAT8_TIER9;
        BadgeTwitterHashtag[150] = "#wordcraft" + Badges.BADGE_CAT8_TIER10;
        BadgeTwitterHashtag[151] = "#wordcraft" + Badges.BADGE_CAT8_TIER11;
        BadgeTwitterHashtag[152] = "#wordcraft" + Badges.BADGE_CAT8_TIER12;
        BadgeTwitterHashtag[153] = "#wordcraft" + Badges.BADGE_CAT8_TIER13;
        BadgeTwitterHashtag[154] = "#wordcraft" + Badges.BADGE_CAT8_TIER14;
        BadgeTwitterHashtag[155] = "#wordcraft" + Badges.BADGE_CAT8_TIER15;
        BadgeTwitterHashtag[156] = "#wordcraft" + Badges.BADGE_CAT8_TIER16;
        BadgeTwitterHashtag[157] = "#wordcraft" + Badges.BADGE_CAT8_TIER17;
        BadgeTwitterHashtag[158] = "#wordcraft" + Badges.BADGE_CAT8_TIER18;
        BadgeTwitterHashtag[159] = "#wordcraft" + Badges.BADGE_CAT8_TIER19;
        BadgeTwitterHashtag[160] = "#wordcraft" + Badges.BADGE_CAT8_TIER20;
        // Category 9 covers slots 161 to 180. For example, CAT9_TIER18 gives 8 × 20 + 18 = 178.
        BadgeTwitterHashtag[161] = "#wordcraft" + Badges.BADGE_CAT9_TIER1;
        BadgeTwitterHashtag[162] = "#wordcraft" + Badges.BADGE_CAT9_TIER2;
        BadgeTwitterHashtag[163] = "#wordcraft" + Badges.BADGE_CAT9_TIER3;
        BadgeTwitterHashtag[164] = "#wordcraft" + Badges.BADGE_CAT9_TIER4;
        BadgeTwitterHashtag[165] = "#wordcraft" + Badges.BADGE_CAT9_TIER5;
        BadgeTwitterHashtag[166] = "#wordcraft" + Badges.BADGE_CAT9_TIER6;
        BadgeTwitterHashtag[167] = "#wordcraft" + Badges.BADGE_CAT9_TIER7;
        BadgeTwitterHashtag[168] = "#wordcraft" + Badges.BADGE_CAT9_TIER8;
        BadgeTwitterHashtag[169] = "#wordcraft" + Badges.BADGE_CAT9_TIER9;
        BadgeTwitterHashtag[170] = "#wordcraft" + Badges.BADGE_CAT9_TIER10;
        BadgeTwitterHashtag[171] = "#wordcraft" + Badges.BADGE_CAT9_TIER11;
        BadgeTwitterHashtag[172] = "#wordcraft" + Badges.BADGE_CAT9_TIER12;
        BadgeTwitterHashtag[173] = "#wordcraft" + Badges.BADGE_CAT9_TIER13;
        BadgeTwitterHashtag[174] = "#wordcraft" + Badges.BADGE_CAT9_TIER14;
        BadgeTwitterHashtag[175] = "#wordcraft" + Badges.BADGE_CAT9_TIER15;
        BadgeTwitterHashtag[176] = "#wordcraft" + Badges.BADGE_CAT9_TIER16;
        BadgeTwitterHashtag[177] = "#wordcraft" + Badges.BADGE_CAT9_TIER17;
        BadgeTwitterHashtag[178] = "#wordcraft" + Badges.BADGE_CAT9_TIER18;
        BadgeTwitterHashtag[179] = "#wordcraft" + Badges.BADGE_CAT9_TIER19;
        BadgeTwitterHashtag[180] = "#wordcraft" + Badges.BADGE_CAT9_TIER20;
        // Category 10 covers slots 181 to 200. Its TIER20 gives 9 × 20 + 20 = 200, the last slot
        // of the tiered section, so the rarity groups that follow count up from 200.
        BadgeTwitterHashtag[181] = "#wordcraft" + Badges.BADGE_CAT10_TIER1;
        BadgeTwitterHashtag[182] = "#wordcraft" + Badges.BADGE_CAT10_TIER2;
        BadgeTwitterHashtag[183] = "#wordcraft" + Badges.BADGE_CAT10_TIER3;
        BadgeTwitterHashtag[184] = "#wordcraft" + Badges.BADGE_CAT10_TIER4;
        BadgeTwitterHashtag[185] = "#wordcraft" + Badges.BADGE_CAT10_TIER5;
        BadgeTwitterHashtag[186] = "#wordcraft" + Badges.BADGE_CAT10_TIER6;
        BadgeTwitterHashtag[187] = "#wordcraft" + Badges.BADGE_CAT10_TIER7;
        BadgeTwitterHashtag[188] = "#wordcraft" + Badges.BADGE_CAT10_TIER8;
        BadgeTwitterHashtag[189] = "#wordcraft" + Badges.BADGE_CAT10_TIER9;
        BadgeTwitterHashtag[190] = "#wordcraft" + Badges.BADGE_CAT10_TIER10;
        BadgeTwitterHashtag[191] = "#wordcraft" + Badges.BADGE_CAT10_TIER11;
        BadgeTwitterHashtag[192] = "#wordcraft" + Badges.BADGE_CAT10_TIER12;
        BadgeTwitterHashtag[193] = "#wordcraft" + Badges.BADGE_CAT10_TIER13;
        BadgeTwitterHashtag[194] = "#wordcraft" + Badges.BADGE_CAT10_TIER14;
        BadgeTwitterHashtag[195] = "#wordcraft" + Badges.BADGE_CAT10_TIER15;
        BadgeTwitterHashtag[196] = "#wordcraft" + Badges.BADGE_CAT10_TIER16;
        BadgeTwitterHashtag[197] = "#wordcraft" + Badges.BADGE_CAT10_TIER17;
        BadgeTwitterHashtag[198] = "#wordcraft" + Badges.BADGE_CAT10_TIER18;
        BadgeTwitterHashtag[199] = "#wordcraft" + Badges.BADGE_CAT10_TIER19;
        BadgeTwitterHashtag[200] = "#wordcraft" + Badges.BADGE_CAT10_TIER20;
        // Common badges take slots 201 to 220, with COMMON_n at 200 + n. For example, COMMON_5
        // lands on 205, and COMMON_20 lands on 220.
        BadgeTwitterHashtag[201] = "#wordcraft" + Badges.BADGE_COMMON_1;
        BadgeTwitterHashtag[202] = "#wordcraft" + Badges.BADGE_COMMON_2;
        BadgeTwitterHashtag[203] = "#wordcraft" + Badges.BADGE_COMMON_3;
        BadgeTwitterHashtag[204] = "#wordcraft" + Badges.BADGE_COMMON_4;
        BadgeTwitterHashtag[205] = "#wordcraft" + Badges.BADGE_COMMON_5;
        BadgeTwitterHashtag[206] = "#wordcraft" + Badges.BADGE_COMMON_6;
        BadgeTwitterHashtag[207] = "#wordcraft" + Badges.BADGE_COMMON_7;
        BadgeTwitterHashtag[208] = "#wordcraft" + Badges.BADGE_COMMON_8;
        BadgeTwitterHashtag[209] = "#wordcraft" + Badges.BADGE_COMMON_9;
        BadgeTwitterHashtag[210] = "#wordcraft" + Badges.BADGE_COMMON_10;
        BadgeTwitterHashtag[211] = "#wordcraft" + Badges.BADGE_COMMON_11;
        BadgeTwitterHashtag[212] = "#wordcraft" + Badges.BADGE_COMMON_12;
        BadgeTwitterHashtag[213] = "#wordcraft" + Badges.BADGE_COMMON_13;
        BadgeTwitterHashtag[214] = "#wordcraft" + Badges.BADGE_COMMON_14;
        BadgeTwitterHashtag[215] = "#wordcraft" + Badges.BADGE_COMMON_15;
        BadgeTwitterHashtag[216] = "#wordcraft" + Badges.BADGE_COMMON_16;
        BadgeTwitterHashtag[217] = "#wordcraft" + Badges.BADGE_COMMON_17;
        BadgeTwitterHashtag[218] = "#wordcraft" + Badges.BADGE_COMMON_18;
        BadgeTwitterHashtag[219] = "#wordcraft" + Badges.BADGE_COMMON_19;
        BadgeTwitterHashtag[220] = "#wordcraft" + Badges.BADGE_COMMON_20;
        // Rare badges take slots 221 to 240, with RARE_n at 220 + n. For example, RARE_13 lands on
        // 233, and RARE_20 fills 240, just before the epic group.
        BadgeTwitterHashtag[221] = "#wordcraft" + Badges.BADGE_RARE_1;
        BadgeTwitterHashtag[222] = "#wordcraft" + Badges.BADGE_RARE_2;
        BadgeTwitterHashtag[223] = "#wordcraft" + Badges.BADGE_RARE_3;
        BadgeTwitterHashtag[224] = "#wordcraft" + Badges.BADGE_RARE_4;
        BadgeTwitterHashtag[225] = "#wordcraft" + Badges.BADGE_RARE_5;
        BadgeTwitterHashtag[226] = "#wordcraft" + Badges.BADGE_RARE_6;
        BadgeTwitterHashtag[227] = "#wordcraft" + Badges.BADGE_RARE_7;
        BadgeTwitterHashtag[228] = "#wordcraft" + Badges.BADGE_RARE_8;
        BadgeTwitterHashtag[229] = "#wordcraft" + Badges.BADGE_RARE_9;
        BadgeTwitterHashtag[230] = "#wordcraft" + Badges.BADGE_RARE_10;
        BadgeTwitterHashtag[231] = "#wordcraft" + Badges.BADGE_RARE_11;
        BadgeTwitterHashtag[232] = "#wordcraft" + Badges.BADGE_RARE_12;
        BadgeTwitterHashtag[233] = "#wordcraft" + Badges.BADGE_RARE_13;
        BadgeTwitterHashtag[234] = "#wordcraft" + Badges.BADGE_RARE_14;
        BadgeTwitterHashtag[235] = "#wordcraft" + Badges.BADGE_RARE_15;
        BadgeTwitterHashtag[236] = "#wordcraft" + Badges.BADGE_RARE_16;
        BadgeTwitterHashtag[237] = "#wordcraft" + Badges.BADGE_RARE_17;
        BadgeTwitterHashtag[238] = "#wordcraft" + Badges.BADGE_RARE_18;
        BadgeTwitterHashtag[239] = "#wordcraft" + Badges.BADGE_RARE_19;
        BadgeTwitterHashtag[240] = "#wordcraft" + Badges.BADGE_RARE_20;
        // Epic badges take slots 241 to 250, with EPIC_n at 240 + n. This group has ten entries
        // rather than twenty, so EPIC_10 at 250 is the highest index written, and that index sets
        // the minimum array length of 251.
        BadgeTwitterHashtag[241] = "#wordcraft" + Badges.BADGE_EPIC_1;
        // A new badge added after this line would continue at index 251, and the array would then
        // need at least 252 slots. A badge inserted anywhere above would force every later index
        // in this method to be renumbered by hand.
        BadgeTwitterHashtag[242] = "#wordcraft" + Badges.BADGE_EPIC_2;
        BadgeTwitterHashtag[243] = "#wordcraft" + Badges.BADGE_EPIC_3;
        BadgeTwitterHashtag[244] = "#wordcraft" + Badges.BADGE_EPIC_4;
        BadgeTwitterHashtag[245] = "#wordcraft" + Badges.BADGE_EPIC_5;
        BadgeTwitterHashtag[246] = "#wordcraft" + Badges.BADGE_EPIC_6;
        BadgeTwitterHashtag[247] = "#wordcraft" + Badges.BADGE_EPIC_7;
        BadgeTwitterHashtag[248] = "#wordcraft" + Badges.BADGE_EPIC_8;
        BadgeTwitterHashtag[249] = "#wordcraft" + Badges.BADGE_EPIC_9;
        BadgeTwitterHashtag[250] = "#wordcraft" + Badges.BADGE_EPIC_10;
    }

}
