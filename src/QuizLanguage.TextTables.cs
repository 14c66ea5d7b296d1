/*
 * Loads fixed display text into three tables on this component, each indexed by row for the item
 * and by column for the text variant, with column 0 holding the plain English wording. Two loops
 * stamp the same twenty question and answer rows into normalQuestionlocalisedTextArray and
 * dailyQuestionlocalisedTextArray, moving the starting row by numTiers on each pass. The rest
 * writes localisedTextArray in numbered sections: categories, themes, daily puzzles, titles,
 * packs, menus and reward messages. Anything reading these tables depends on the row numbers
 * chosen here, so moving a string to another row changes what that row yields.
 */
using UnityEngine;

public partial class QuizLanguage : MonoBehaviour
{
    /// <summary>
    /// Takes no input and returns nothing; it only assigns cells. Calling it again rewrites the
    /// same text and leaves every cell it never names unchanged, and cells never named keep
    /// whatever they held before, which for a new string array is null. The values of NUMQA,
    /// NUMDAILYQA and numTiers at the time of the call decide which question rows the two loops
    /// fill. Each table must already exist and be large enough for every row and column used below.
    /// An index past an array bound throws, which stops the method there and skips every later
    /// write.
    /// </summary>
    private void QuizLanguageInitNames()
    {

        // Starts a pass at row 0 and moves the start forward by numTiers while it is below NUMQA;
        // each pass writes rows i through i+19. For example, if NUMQA were 40 and numTiers 20,
        // passes would start at 0 and 20, filling rows 0 to 39 with two identical copies of the
        // block. When NUMQA is zero or less no pass runs. A numTiers of zero leaves i at 0 so the
        // loop never ends, and a negative numTiers makes the second pass write at a negative row,
        // which throws.
        for (int i = 0; i < NUMQA; i = (i + numTiers))
        {

            // Each row gets four columns: column 0 holds the plain text and columns 1, 2 and 3 the
            // entries tagged Span, German and Porto, so the table needs at least four columns.
            // Offset 0 within the pass is Question 1, which makes the question number the offset
            // plus one.
            normalQuestionlocalisedTextArray[i + 0, 0] = "Question 1";
            normalQuestionlocalisedTextArray[i + 0, 1] = "Question 1 Span";
            normalQuestionlocalisedTextArray[i + 0, 2] = "Question 1 German";
            normalQuestionlocalisedTextArray[i + 0, 3] = "Question 1 Porto";

            // Question n sits at offset n minus 1, so Question 2 goes to row i+1; in a pass that
            // starts at row 40 it lands on row 41 in all four columns.
            normalQuestionlocalisedTextArray[i + 1, 0] = "Question 2";
            normalQuestionlocalisedTextArray[i + 1, 1] = "Question 2 Span";
            normalQuestionlocalisedTextArray[i + 1, 2] = "Question 2 German";
            normalQuestionlocalisedTextArray[i + 1, 3] = "Question 2 Porto";

            // When numTiers is smaller than 20, passes overlap and a later pass overwrites rows
            // written by the one before. With numTiers 10, row 10 first receives Answer 1 from the
            // pass at 0 and then Question 1 from the pass at 10, so the last pass decides the
            // final text. When numTiers is larger than 20, the rows between one block's end and
            // the next pass's start are not written by this loop and keep their earlier values.
            normalQuestionlocalisedTextArray[i + 2, 0] = "Question 3";
            normalQuestionlocalisedTextArray[i + 2, 1] = "Question 3 Span";
            normalQuestionlocalisedTextArray[i + 2, 2] = "Question 3 German";
            normalQuestionlocalisedTextArray[i + 2, 3] = "Question 3 Porto";

            // Offsets run up to 19 whatever NUMQA is, so a pass that starts just below NUMQA still
            // writes nineteen rows past its start. With NUMQA 45 and numTiers 20, the third pass
            // starts at 40 and writes up to row 59, so the table would need 60 rows even though
            // NUMQA is 45.
            normalQuestionlocalisedTextArray[i + 3, 0] = "Question 4";
            normalQuestionlocalisedTextArray[i + 3, 1] = "Question 4 Span";
            normalQuestionlocalisedTextArray[i + 3, 2] = "Question 4 German";
            normalQuestionlocalisedTextArray[i + 3, 3] = "Question 4 Porto";

            // The question rows hold no link to their answers; within this method the only tie
            // between Question n and Answer n is the fixed ten-row distance between them inside
            // the pass.
            normalQuestionlocalisedTextArray[i + 4, 0] = "Question 5";
            normalQuestionlocalisedTextArray[i + 4, 1] = "Question 5 Span";
            normalQuestionlocalisedTextArray[i + 4, 2] = "Question 5 German";
            normalQuestionlocalisedTextArray[i + 4, 3] = "Question 5 Porto";

            normalQuestionlocalisedTextArray[i + 5, 0] = "Question 6";
            normalQuestionlocalisedTextArray[i + 5, 1] = "Question 6 Span";
            normalQuestionlocalisedTextArray[i + 5, 2] = "Question 6 German";
            normalQuestionlocalisedTextArray[i + 5, 3] = "Question 6 Porto";

            normalQuestionlocalisedTextArray[i + 6, 0] = "Question 7";
            normalQuestionlocalisedTextArray[i + 6, 1] = "Question 7 Span";
            normalQuestionlocalisedTextArray[i + 6, 2] = "Question 7 German";
            normalQuestionlocalisedTextArray[i + 6, 3] = "Question 7 Porto";

            normalQuestionlocalisedTextArray[i + 7, 0] = "Question 8";
            normalQuestionlocalisedTextArray[i + 7, 1] = "Question 8 Span";
            normalQuestionlocalisedTextArray[i + 7, 2] = "Question 8 German";
            normalQuestionlocalisedTextArray[i + 7, 3] = "Question 8 Porto";

            normalQuestionlocalisedTextArray[i + 8, 0] = "Question 9";
            normalQuestionlocalisedTextArray[i + 8, 1] = "Question 9 Span";
            normalQuestionlocalisedTextArray[i + 8, 2] = "Question 9 German";
            normalQuestionlocalisedTextArray[i + 8, 3] = "Question 9 Porto";

            // Question 10 at offset 9 closes the question half of the block; the answer half
            // begins at offset 10 with the next group of four writes.
            normalQuestionlocalisedTextArray[i + 9, 0] = "Question 10";
            normalQuestionlocalisedTextArray[i + 9, 1] = "Question 10 Span";
            normalQuestionlocalisedTextArray[i + 9, 2] = "Question 10 German";
            normalQuestionlocalisedTextArray[i + 9, 3] = "Question 10 Porto";



            // Answers take offsets 10 to 19, so Answer n sits ten rows after Question n in the
            // same pass: Question 3 is at i+2 and Answer 3 at i+12. Inserting or removing a
            // question row here would change that distance, and every answer after the change
            // would then sit ten rows after a different question.
            normalQuestionlocalisedTextArray[i + 10, 0] = "Answer 1";
            normalQuestionlocalisedTextArray[i + 10, 1] = "Answer 1 Span";
            normalQuestionlocalisedTextArray[i + 10, 2] = "Answer 1 German";
            normalQuestionlocalisedTextArray[i + 10, 3] = "Answer 1 Porto";

            normalQuestionlocalisedTextArray[i + 11, 0] = "Answer 2";
            normalQuestionlocalisedTextArray[i + 11, 1] = "Answer 2 Span";
            normalQuestionlocalisedTextArray[i + 11, 2] = "Answer 2 German";
            normalQuestionlocalisedTextArray[i + 11, 3] = "Answer 2 Porto";

            normalQuestionlocalisedTextArray[i + 12, 0] = "Answer 3";
            normalQuestionlocalisedTextArray[i + 12, 1] = "Answer 3 Span";
            normalQuestionlocalisedTextArray[i + 12, 2] = "Answer 3 German";
            normalQuestionlocalisedTextArray[i + 12, 3] = "Answer 3 Porto";

            normalQuestionlocalisedTextArray[i + 13, 0] = "Answer 4";
            normalQuestionlocalisedTextArray[i + 13, 1] = "Answer 4 Span";
            normalQuestionlocalisedTextArray[i + 13, 2] = "Answer 4 German";
            normalQuestionlocalisedTextArray[i + 13, 3] = "Answer 4 Porto";

            // Answer 5 at offset 14; in a pass starting at row 20 it lands on row 34, ten rows
            // after Question 5 on row 24.
            normalQuestionlocalisedTextArray[i + 14, 0] = "Answer 5";
            normalQuestionlocalisedTextArray[i + 14, 1] = "Answer 5 Span";
            normalQuestionlocalisedTextArray[i + 14, 2] = "Answer 5 German";
            normalQuestionlocalisedTextArray[i + 14, 3] = "Answer 5 Porto";

            normalQuestionlocalisedTextArray[i + 15, 0] = "Answer 6";
            normalQuestionlocalisedTextArray[i + 15, 1] = "Answer 6 Span";
            normalQuestionlocalisedTextArray[i + 15, 2] = "Answer 6 German";
            normalQuestionlocalisedTextArray[i + 15, 3] = "Answer 6 Porto";

            normalQuestionlocalisedTextArray[i + 16, 0] = "Answer 7";
            normalQuestionlocalisedTextArray[i + 16, 1] = "Answer 7 Span";
            normalQuestionlocalisedTextArray[i + 16, 2] = "Answer 7 German";
            normalQuestionlocalisedTextArray[i + 16, 3] = "Answer 7 Porto";

            normalQuestionlocalisedTextArray[i + 17, 0] = "Answer 8";
            normalQuestionlocalisedTextArray[i + 17, 1] = "Answer 8 Span";
            normalQuestionlocalisedTextArray[i + 17, 2] = "Answer 8 German";
            normalQuestionlocalisedTextArray[i + 17, 3] = "Answer 8 Porto";

            normalQuestionlocalisedTextArray[i + 18, 0] = "Answer 9";
            normalQuestionlocalisedTextArray[i + 18, 1] = "Answer 9 Span";
            normalQuestionlocalisedTextArray[i + 18, 2] = "Answer 9 German";
            normalQuestionlocalisedTextArray[i + 18, 3] = "Answer 9 Porto";

            // Offset 19 is the highest in the pass, so this write decides how long the table must
            // be: the last pass start plus 20 rows, in all four columns.
            normalQuestionlocalisedTextArray[i + 19, 0] = "Answer 10";
            normalQuestionlocalisedTextArray[i + 19, 1] = "Answer 10 Span";
            normalQuestionlocalisedTextArray[i + 19, 2] = "Answer 10 German";
            normalQuestionlocalisedTextArray[i + 19, 3] = "Answer 10 Porto";
        }


        // Repeats the same block for the daily table with the same step numTiers but bounded by
        // NUMDAILYQA, so the two tables can hold a different number of copies. With numTiers 20, a
        // NUMQA of 60 gives the first loop three passes while a NUMDAILYQA of 20 gives this loop
        // one, at row 0. The same rules on a positive step, overlapping passes and the last row
        // written apply here.
        for (int i = 0; i < NUMDAILYQA; i = (i + numTiers))
        {
            // Same four-column layout and offsets as the first loop, so a given offset and column
            // hold the same text in both tables; editing the strings in one loop leaves the other
            // loop's strings as they are.
            dailyQuestionlocalisedTextArray[i + 0, 0] = "Question 1";
            dailyQuestionlocalisedTextArray[i + 0, 1] = "Question 1 Span";
            dailyQuestionlocalisedTextArray[i + 0, 2] = "Question 1 German";
            dailyQuestionlocalisedTextArray[i + 0, 3] = "Question 1 Porto";

            dailyQuestionlocalisedTextArray[i + 1, 0] = "Question 2";
            dailyQuestionlocalisedTextArray[i + 1, 1] = "Question 2 Span";
            dailyQuestionlocalisedTextArray[i + 1, 2] = "Question 2 German";
            dailyQuestionlocalisedTextArray[i + 1, 3] = "Question 2 Porto";

            dailyQuestionlocalisedTextArray[i + 2, 0] = "Question 3";
            dailyQuestionlocalisedTextArray[i + 2, 1] = "Question 3 Span";
            dailyQuestionlocalisedTextArray[i + 2, 2] = "Question 3 German";
            dailyQuestionlocalisedTextArray[i + 2, 3] = "Question 3 Porto";

            dailyQuestionlocalisedTextArray[i + 3, 0] = "Question 4";
            dailyQuestionlocalisedTextArray[i + 3, 1] = "Question 4 Span";
            dailyQuestionlocalisedTextArray[i + 3, 2] = "Question 4 German";
            dailyQuestionlocalisedTextArray[i + 3, 3] = "Question 4 Porto";

            dailyQuestionlocalisedTextArray[i + 4, 0] = "Question 5";
            dailyQuestionlocalisedTextArray[i + 4, 1] = "Question 5 Span";
            dailyQuestionlocalisedTextArray[i + 4, 2] = "Question 5 German";
            dailyQuestionlocalisedTextArray[i + 4, 3] = "Question 5 Porto";

            dailyQuestionlocalisedTextArray[i + 5, 0] = "Question 6";
            dailyQuestionlocalisedTextArray[i + 5, 1] = "Question 6 Span";
            dailyQuestionlocalisedTextArray[i + 5, 2] = "Question 6 German";
            dailyQuestionlocalisedTextArray[i + 5, 3] = "Question 6 Porto";

            dailyQuestionlocalisedTextArray[i + 6, 0] = "Question 7";
            dailyQuestionlocalisedTextArray[i + 6, 1] = "Question 7 Span";
            dailyQuestionlocalisedTextArray[i + 6, 2] = "Question 7 German";
            dailyQuestionlocalisedTextArray[i + 6, 3] = "Question 7 Porto";

            dailyQuestionlocalisedTextArray[i + 7, 0] = "Question 8";
            dailyQuestionlocalisedTextArray[i + 7, 1] = "Question 8 Span";
            dailyQuestionlocalisedTextArray[i + 7, 2] = "Question 8 German";
            dailyQuestionlocalisedTextArray[i + 7, 3] = "Question 8 Porto";

            dailyQuestionlocalisedTextArray[i + 8, 0] = "Question 9";
            dailyQuestionlocalisedTextArray[i + 8, 1] = "Question 9 Span";
            dailyQuestionlocalisedTextArray[i + 8, 2] = "Question 9 German";
            dailyQuestionlocalisedTextArray[i + 8, 3] = "Question 9 Porto";

            dailyQuestionlocalisedTextArray[i + 9, 0] = "Question 10";
            dailyQuestionlocalisedTextArray[i + 9, 1] = "Question 10 Span";
            dailyQuestionlocalisedTextArray[i + 9, 2] = "Question 10 German";
            dailyQuestionlocalisedTextArray[i + 9, 3] = "Question 10 Porto";



            // Daily answers start at offset 10 exactly as in the first block; in a pass starting
            // at row 0, Answer 1 lands on row 10 and Question 1 stays on row 0.
            dailyQuestionlocalisedTextArray[i + 10, 0] = "Answer 1";
            dailyQuestionlocalisedTextArray[i + 10, 1] = "Answer 1 Span";
            dailyQuestionlocalisedTextArray[i + 10, 2] = "Answer 1 German";
            dailyQuestionlocalisedTextArray[i + 10, 3] = "Answer 1 Porto";

            dailyQuestionlocalisedTextArray[i + 11, 0] = "Answer 2";
            dailyQuestionlocalisedTextArray[i + 11, 1] = "Answer 2 Span";
            dailyQuestionlocalisedTextArray[i + 11, 2] = "Answer 2 German";
            dailyQuestionlocalisedTextArray[i + 11, 3] = "Answer 2 Porto";

            dailyQuestionlocalisedTextArray[i + 12, 0] = "Answer 3";
            dailyQuestionlocalisedTextArray[i + 12, 1] = "Answer 3 Span";
            dailyQuestionlocalisedTextArray[i + 12, 2] = "Answer 3 German";
            dailyQuestionlocalisedTextArray[i + 12, 3] = "Answer 3 Porto";

            dailyQuestionlocalisedTextArray[i + 13, 0] = "Answer 4";
            dailyQuestionlocalisedTextArray[i + 13, 1] = "Answer 4 Span";
            dailyQuestionlocalisedTextArray[i + 13, 2] = "Answer 4 German";
            dailyQuestionlocalisedTextArray[i + 13, 3] = "Answer 4 Porto";

            dailyQuestionlocalisedTextArray[i + 14, 0] = "Answer 5";
            dailyQuestionlocalisedTextArray[i + 14, 1] = "Answer 5 Span";
            dailyQuestionlocalisedTextArray[i + 14, 2] = "Answer 5 German";
            dailyQuestionlocalisedTextArray[i + 14, 3] = "Answer 5 Porto";

            dailyQuestionlocalisedTextArray[i + 15, 0] = "Answer 6";
            dailyQuestionlocalisedTextArray[i + 15, 1] = "Answer 6 Span";
            dailyQuestionlocalisedTextArray[i + 15, 2] = "Answer 6 German";
            dailyQuestionlocalisedTextArray[i + 15, 3] = "Answer 6 Porto";

            dailyQuestionlocalisedTextArray[i + 16, 0] = "Answer 7";
            dailyQuestionlocalisedTextArray[i + 16, 1] = "Answer 7 Span";
            dailyQuestionlocalisedTextArray[i + 16, 2] = "Answer 7 German";
            dailyQuestionlocalisedTextArray[i + 16, 3] = "Answer 7 Porto";

            dailyQuestionlocalisedTextArray[i + 17, 0] = "Answer 8";
            dailyQuestionlocalisedTextArray[i + 17, 1] = "Answer 8 Span";
            dailyQuestionlocalisedTextArray[i + 17, 2] = "Answer 8 German";
            dailyQuestionlocalisedTextArray[i + 17, 3] = "Answer 8 Porto";

            dailyQuestionlocalisedTextArray[i + 18, 0] = "Answer 9";
            dailyQuestionlocalisedTextArray[i + 18, 1] = "Answer 9 Span";
            dailyQuestionlocalisedTextArray[i + 18, 2] = "Answer 9 German";
            dailyQuestionlocalisedTextArray[i + 18, 3] = "Answer 9 Porto";

            // Last daily write in each pass, at the start plus 19. For NUMDAILYQA 30 and numTiers
            // 20, passes start at 0 and 20, rows up to 39 are written and the daily table needs at
            // least 40 rows.
            dailyQuestionlocalisedTextArray[i + 19, 0] = "Answer 10";
            dailyQuestionlocalisedTextArray[i + 19, 1] = "Answer 10 Span";
            dailyQuestionlocalisedTextArray[i + 19, 2] = "Answer 10 German";
            dailyQuestionlocalisedTextArray[i + 19, 3] = "Answer 10 Porto";
        }

        // Rows 0 to 9 of localisedTextArray hold the ten category names, Category n at row n minus
        // 1. These are the only fixed rows in this method that fill all four columns, with column
        // 3 carrying the PORTO entry.
        localisedTextArray[0, 0] = "Category 1";
        localisedTextArray[0, 1] = "CAT 1 SPAN";
        localisedTextArray[0, 2] = "CAT 1 GERM";
        localisedTextArray[0, 3] = "CAT 1 PORTO";

        // Category 2 at row 1: the row is the category number minus one, so Category 10 maps to
        // row 9 and row 10 of this table is never written by the method.
        localisedTextArray[1, 0] = "Category 2";
        localisedTextArray[1, 1] = "CAT 2 SPAN";
        localisedTextArray[1, 2] = "CAT 2 GERM";
        localisedTextArray[1, 3] = "CAT 2 PORTO";

        localisedTextArray[2, 0] = "Category 3";
        localisedTextArray[2, 1] = "CAT 3 SPAN";
        localisedTextArray[2, 2] = "CAT 3 GERM";
        localisedTextArray[2, 3] = "CAT 3 PORTO";

        localisedTextArray[3, 0] = "Category 4";
        localisedTextArray[3, 1] = "CAT 4 SPAN";
        localisedTextArray[3, 2] = "CAT 4 GERM";
        localisedTextArray[3, 3] = "CAT 4 PORTO";

        localisedTextArray[4, 0] = "Category 5";
        localisedTextArray[4, 1] = "CAT 5 SPAN";
        localisedTextArray[4, 2] = "CAT 5 GERM";
        localisedTextArray[4, 3] = "CAT 5 PORTO";

        localisedTextArray[5, 0] = "Category 6";
        localisedTextArray[5, 1] = "CAT 6 SPAN";
        localisedTextArray[5, 2] = "CAT 6 GERM";
        localisedTextArray[5, 3] = "CAT 6 PORTO";

        localisedTextArray[6, 0] = "Category 7";
        localisedTextArray[6, 1] = "CAT 7 SPAN";
        localisedTextArray[6, 2] = "CAT 7 GERM";
        localisedTextArray[6, 3] = "CAT 7 PORTO";

        localisedTextArray[7, 0] = "Category 8";
        localisedTextArray[7, 1] = "CAT 8 SPAN";
        localisedTextArray[7, 2] = "CAT 8 GERM";
        localisedTextArray[7, 3] = "CAT 8 PORTO";

        localisedTextArray[8, 0] = "Category 9";
        localisedTextArray[8, 1] = "CAT 9 SPAN";
        localisedTextArray[8, 2] = "CAT 9 GERM";
        localisedTextArray[8, 3] = "CAT 9 PORTO";

        // Row 9 ends the category section; row 10 is left as it was, and the theme section starts
        // at row 11.
        localisedTextArray[9, 0] = "Category 10";
        localisedTextArray[9, 1] = "CAT 10 SPAN";
        localisedTextArray[9, 2] = "CAT 10 GERM";
        localisedTextArray[9, 3] = "CAT 10 PORTO";



        // Theme rows come in ten groups of eleven, one group per leading number in column 0. Group
        // g starts at row 11 + 20 × (g − 1) and item k sits k − 1 rows further on, so "1-05" is
        // row 15 and "3-05" is row 11 + 40 + 4 = 55. Each theme row fills columns 0 to 2 only, so
        // column 3 keeps its previous value there.
        localisedTextArray[11, 0] = "1-01";
        localisedTextArray[11, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
        localisedTextArray[11, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

        // Column 0 holds a short code of group and item, while columns 1 and 2 hold the tagged
        // labels, which do not repeat that code.
        localisedTextArray[12, 0] = "1-02";
        localisedTextArray[12, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
        localisedTextArray[12, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

        localisedTextArray[13, 0] = "1-03";
        localisedTextArray[13, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
        localisedTextArray[13, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

        // From item 04 on, the labels in columns 1 and 2 count tiers instead of categories while
        // column 0 keeps counting items; row 14 holds "1-04" beside the TIER 2 labels.
        localisedTextArray[14, 0] = "1-04";
        localisedTextArray[14, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
        localisedTextArray[14, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

        localisedTextArray[15, 0] = "1-05";
        localisedTextArray[15, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
        localisedTextArray[15, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

        localisedTextArray[16, 0] = "1-06";
        localisedTextArray[16, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
        localisedTextArray[16, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

        localisedTextArray[17, 0] = "1-07";
        localisedTextArray[17, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
        localisedTextArray[17, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

        localisedTextArray[18, 0] = "1-08";
        localisedTextArray[18, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
        localisedTextArray[18, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

        localisedTextArray[19, 0] = "1-09";
        localisedTextArray[19, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
        localisedTextArray[19, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

        localisedTextArray[20, 0] = "1-10";
        localisedTextArray[20, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
        localisedTextArray[20, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

        // Item 11 at row 21 ends group 1, and its labels use the NEW TIER 9_g form where g is the
        // group number. Rows 22 to 30 are not written, leaving a nine-row gap before group 2 at
        // row 31.
        localisedTextArray[21, 0] = "1-11";
        localisedTextArray[21, 1] = "NEW TIER 9_1 THEME (SPAN)";
        localisedTextArray[21, 2] = "NEW TIER 9_1 THEME (GERM)";

        {
            // The braces open a plain block that declares nothing, so it only groups the remaining
            // theme groups and changes neither scope nor order. Group 2 starts at row 31, twenty
            // rows after group 1, and repeats the same labels in columns 1 and 2 with its own
            // codes in column 0.
            localisedTextArray[31, 0] = "2-01";
            localisedTextArray[31, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[31, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[32, 0] = "2-02";
            localisedTextArray[32, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[32, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[33, 0] = "2-03";
            localisedTextArray[33, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[33, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[34, 0] = "2-04";
            localisedTextArray[34, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[34, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[35, 0] = "2-05";
            localisedTextArray[35, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[35, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[36, 0] = "2-06";
            localisedTextArray[36, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[36, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[37, 0] = "2-07";
            localisedTextArray[37, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[37, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[38, 0] = "2-08";
            localisedTextArray[38, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[38, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[39, 0] = "2-09";
            localisedTextArray[39, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[39, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[40, 0] = "2-10";
            localisedTextArray[40, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[40, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            // Row 41 closes group 2 with label NEW TIER 9_2; in general the last row of group g,
            // 11 + 20 × (g − 1) + 10, ends its labels with 9_g.
            localisedTextArray[41, 0] = "2-11";
            localisedTextArray[41, 1] = "NEW TIER 9_2 THEME (SPAN)";
            localisedTextArray[41, 2] = "NEW TIER 9_2 THEME (GERM)";

            // Group 3 at row 51, from 11 + 20 × 2 = 51. The gap rows 42 to 50 are again left
            // untouched by this method.
            localisedTextArray[51, 0] = "3-01";
            localisedTextArray[51, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[51, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[52, 0] = "3-02";
            localisedTextArray[52, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[52, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[53, 0] = "3-03";
            localisedTextArray[53, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[53, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[54, 0] = "3-04";
            localisedTextArray[54, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[54, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[55, 0] = "3-05";
            localisedTextArray[55, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[55, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[56, 0] = "3-06";
            localisedTextArray[56, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[56, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[57, 0] = "3-07";
            localisedTextArray[57, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[57, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[58, 0] = "3-08";
            localisedTextArray[58, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[58, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[59, 0] = "3-09";
            localisedTextArray[59, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[59, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[60, 0] = "3-10";
            localisedTextArray[60, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[60, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[61, 0] = "3-11";
            localisedTextArray[61, 1] = "NEW TIER 9_3 THEME (SPAN)";
            localisedTextArray[61, 2] = "NEW TIER 9_3 THEME (GERM)";

            // Group 4 at row 71, from 11 + 20 × 3; its item 07 is row 77, holding "4-07" beside
            // the TIER 5 labels.
            localisedTextArray[71, 0] = "4-01";
            localisedTextArray[71, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[71, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[72, 0] = "4-02";
            localisedTextArray[72, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[72, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[73, 0] = "4-03";
            localisedTextArray[73, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[73, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[74, 0] = "4-04";
            localisedTextArray[74, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[74, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[75, 0] = "4-05";
            localisedTextArray[75, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[75, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[76, 0] = "4-06";
            localisedTextArray[76, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[76, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[77, 0] = "4-07";
            localisedTextArray[77, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[77, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[78, 0] = "4-08";
            localisedTextArray[78, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[78, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[79, 0] = "4-09";
            localisedTextArray[79, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[79, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[80, 0] = "4-10";
            localisedTextArray[80, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[80, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[81, 0] = "4-11";
            localisedTextArray[81, 1] = "NEW TIER 9_4 THEME (SPAN)";
            localisedTextArray[81, 2] = "NEW TIER 9_4 THEME (GERM)";

            // Group 5 at row 91. A code's row is 11 + 20 × (group − 1) + (item − 1), so "5-10"
            // gives 11 + 80 + 9 = 100, which matches the write further down.
            localisedTextArray[91, 0] = "5-01";
            localisedTextArray[91, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[91, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[92, 0] = "5-02";
            localisedTextArray[92, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[92, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[93, 0] = "5-03";
            localisedTextArray[93, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[93, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[94, 0] = "5-04";
            localisedTextArray[94, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[94, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[95, 0] = "5-05";
            localisedTextArray[95, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[95, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[96, 0] = "5-06";
            localisedTextArray[96, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[96, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[97, 0] = "5-07";
            localisedTextArray[97, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[97, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[98, 0] = "5-08";
            localisedTextArray[98, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[98, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[99, 0] = "5-09";
            localisedTextArray[99, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[99, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[100, 0] = "5-10";
            localisedTextArray[100, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[100, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[101, 0] = "5-11";
            localisedTextArray[101, 1] = "NEW TIER 9_5 THEME (SPAN)";
            localisedTextArray[101, 2] = "NEW TIER 9_5 THEME (GERM)";

            // Group 6 at row 111. The labels in columns 1 and 2 for items 01 to 10 are identical
            // text in every group, so within those columns only the item-11 label tells the groups
            // apart; column 0 carries the group in each row.
            localisedTextArray[111, 0] = "6-01";
            localisedTextArray[111, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[111, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[112, 0] = "6-02";
            localisedTextArray[112, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[112, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[113, 0] = "6-03";
            localisedTextArray[113, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[113, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[114, 0] = "6-04";
            localisedTextArray[114, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[114, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[115, 0] = "6-05";
            localisedTextArray[115, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[115, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[116, 0] = "6-06";
            localisedTextArray[116, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[116, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[117, 0] = "6-07";
            localisedTextArray[117, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[117, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[118, 0] = "6-08";
            localisedTextArray[118, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[118, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[119, 0] = "6-09";
            localisedTextArray[119, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[119, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[120, 0] = "6-10";
            localisedTextArray[120, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[120, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[121, 0] = "6-11";
            localisedTextArray[121, 1] = "NEW TIER 9_6 THEME (SPAN)";
            localisedTextArray[121, 2] = "NEW TIER 9_6 THEME (GERM)";

            // Group 7 at row 131; its item 11 is row 141 with the NEW TIER 9_7 labels, and rows
            // 122 to 130 before it are not written.
            localisedTextArray[131, 0] = "7-01";
            localisedTextArray[131, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[131, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[132, 0] = "7-02";
            localisedTextArray[132, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[132, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[133, 0] = "7-03";
            localisedTextArray[133, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[133, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[134, 0] = "7-04";
            localisedTextArray[134, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[134, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[135, 0] = "7-05";
            localisedTextArray[135, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[135, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[136, 0] = "7-06";
            localisedTextArray[136, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[136, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[137, 0] = "7-07";
            localisedTextArray[137, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[137, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[138, 0] = "7-08";
            localisedTextArray[138, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[138, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[139, 0] = "7-09";
            localisedTextArray[139, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[139, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[140, 0] = "7-10";
            localisedTextArray[140, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[140, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[141, 0] = "7-11";
            localisedTextArray[141, 1] = "NEW TIER 9_7 THEME (SPAN)";
            localisedTextArray[141, 2] = "NEW TIER 9_7 THEME (GERM)";

            // Group 8 at row 151; the gap rows 142 to 150 before it are not written.
            localisedTextArray[151, 0] = "8-01";
            localisedTextArray[151, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[151, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[152, 0] = "8-02";
            localisedTextArray[152, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[152, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[153, 0] = "8-03";
            localisedTextArray[153, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[153, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[154, 0] = "8-04";
            localisedTextArray[154, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[154, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[155, 0] = "8-05";
            localisedTextArray[155, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[155, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[156, 0] = "8-06";
            localisedTextArray[156, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[156, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[157, 0] = "8-07";
            localisedTextArray[157, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[157, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[158, 0] = "8-08";
            localisedTextArray[158, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[158, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[159, 0] = "8-09";
            localisedTextArray[159, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[159, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[160, 0] = "8-10";
            localisedTextArray[160, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[160, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[161, 0] = "8-11";
            localisedTextArray[161, 1] = "NEW TIER 9_8 THEME (SPAN)";
            localisedTextArray[161, 2] = "NEW TIER 9_8 THEME (GERM)";

            // Group 9 at row 171; "9-03" is 11 + 160 + 2 = 173.
            localisedTextArray[171, 0] = "9-01";
            localisedTextArray[171, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[171, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[172, 0] = "9-02";
            localisedTextArray[172, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[172, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[173, 0] = "9-03";
            localisedTextArray[173, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[173, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[174, 0] = "9-04";
            localisedTextArray[174, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[174, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[175, 0] = "9-05";
            localisedTextArray[175, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[175, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[176, 0] = "9-06";
            localisedTextArray[176, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[176, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[177, 0] = "9-07";
            localisedTextArray[177, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[177, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[178, 0] = "9-08";
            localisedTextArray[178, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[178, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[179, 0] = "9-09";
            localisedTextArray[179, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[179, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[180, 0] = "9-10";
            localisedTextArray[180, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[180, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            localisedTextArray[181, 0] = "9-11";
            localisedTextArray[181, 1] = "NEW TIER 9_9 THEME (SPAN)";
            localisedTextArray[181, 2] = "NEW TIER 9_9 THEME (GERM)";

            // Group 10 at row 191 is the last theme group; its codes start with 10, so column 0
            // grows to five characters, "10-01", where the other groups use four.
            localisedTextArray[191, 0] = "10-01";
            localisedTextArray[191, 1] = "TIER 1 - CAT 1 - THEME (SPAN)";
            localisedTextArray[191, 2] = "TIER 1 - CAT 1 - THEME (GERM)";

            localisedTextArray[192, 0] = "10-02";
            localisedTextArray[192, 1] = "TIER 1 - CAT 2 - THEME (SPAN)";
            localisedTextArray[192, 2] = "TIER 1 - CAT 2 - THEME (GERM)";

            localisedTextArray[193, 0] = "10-03";
            localisedTextArray[193, 1] = "TIER 1 - CAT 3 - THEME (SPAN)";
            localisedTextArray[193, 2] = "TIER 1 - CAT 3 - THEME (GERM)";

            localisedTextArray[194, 0] = "10-04";
            localisedTextArray[194, 1] = "TIER 2 - CAT 1 - THEME (SPAN)";
            localisedTextArray[194, 2] = "TIER 2 - CAT 1 - THEME (GERM)";

            localisedTextArray[195, 0] = "10-05";
            localisedTextArray[195, 1] = "TIER 3 - CAT 1 - THEME (SPAN)";
            localisedTextArray[195, 2] = "TIER 3 - CAT 1 - THEME (GERM)";

            localisedTextArray[196, 0] = "10-06";
            localisedTextArray[196, 1] = "TIER 4 - CAT 1 - THEME (SPAN)";
            localisedTextArray[196, 2] = "TIER 4 - CAT 1 - THEME (GERM)";

            localisedTextArray[197, 0] = "10-07";
            localisedTextArray[197, 1] = "TIER 5 - CAT 1 - THEME (SPAN)";
            localisedTextArray[197, 2] = "TIER 5 - CAT 1 - THEME (GERM)";

            localisedTextArray[198, 0] = "10-08";
            localisedTextArray[198, 1] = "TIER 6 - CAT 1 - THEME (SPAN)";
            localisedTextArray[198, 2] = "TIER 6 - CAT 1 - THEME (GERM)";

            localisedTextArray[199, 0] = "10-09";
            localisedTextArray[199, 1] = "TIER 7 - CAT 1 - THEME (SPAN)";
            localisedTextArray[199, 2] = "TIER 7 - CAT 1 - THEME (GERM)";

            localisedTextArray[200, 0] = "10-10";
            localisedTextArray[200, 1] = "TIER 8 - CAT 1 - THEME (SPAN)";
            localisedTextArray[200, 2] = "TIER 8 - CAT 1 - THEME (GERM)";

            // Row 201 is the last theme row; rows 202 to 211 are not written before the daily
            // section begins at row 212.
            localisedTextArray[201, 0] = "10-11";
            localisedTextArray[201, 1] = "NEW TIER 9_10 THEME (SPAN)";
            localisedTextArray[201, 2] = "NEW TIER 9_10 THEME (GERM)";
		}



        // The daily section opens with a heading at row 212 and a theme 0 entry at row 213. From
        // row 214 to row 395 column 0 reads "Daily n" with n equal to the row minus 213, so "Daily
        // 1" is row 214 and "Daily 182" is row 395. Each daily row fills columns 0, 1 and 2 only,
        // with the three writes for a row sharing one source line.
        localisedTextArray[212, 0] = "Daily Puzzle"; localisedTextArray[212,1] = "Daily Puzzle (SPAN)"; localisedTextArray[212,2] = "Daily Puzzle (GERM)";

        // Unlike the rows after it, column 0 here carries the full "Daily Puzzle 0 Theme" wording
        // rather than the short "Daily n" form.
        localisedTextArray[213, 0] = "Daily Puzzle 0 Theme"; localisedTextArray[213,1] = "Daily Puzzle 0 Theme (SPAN)"; localisedTextArray[213,2] = "Daily Puzzle 0 Theme (GERM)";

        // Daily 1 at row 214, from 213 + 1; from here column 0 uses the short form while columns 1
        // and 2 keep the longer themed wording with their tags.
        localisedTextArray[214, 0] = "Daily 1"; localisedTextArray[214,1] = "Daily Puzzle 1 Theme (SPAN)"; localisedTextArray[214,2] = "Daily Puzzle 1 Theme (GERM)";

        localisedTextArray[215, 0] = "Daily 2"; localisedTextArray[215,1] = "Daily Puzzle 2 Theme (SPAN)"; localisedTextArray[215,2] = "Daily Puzzle 2 Theme (GERM)";

        localisedTextArray[216, 0] = "Daily 3"; localisedTextArray[216,1] = "Daily Puzzle 3 Theme (SPAN)"; localisedTextArray[216,2] = "Daily Puzzle 3 Theme (GERM)";

        localisedTextArray[217, 0] = "Daily 4"; localisedTextArray[217,1] = "Daily Puzzle 4 Theme (SPAN)"; localisedTextArray[217,2] = "Daily Puzzle 4 Theme (GERM)";

        localisedTextArray[218, 0] = "Daily 5"; localisedTextArray[218,1] = "Daily Puzzle 5 Theme (SPAN)"; localisedTextArray[218,2] = "Daily Puzzle 5 Theme (GERM)";

        localisedTextArray[219, 0] = "Daily 6"; localisedTextArray[219,1] = "Daily Puzzle 6 Theme (SPAN)"; localisedTextArray[219,2] = "Daily Puzzle 6 Theme (GERM)";

        localisedTextArray[220, 0] = "Daily 7"; localisedTextArray[220,1] = "Daily Puzzle 7 Theme (SPAN)"; localisedTextArray[220,2] = "Daily Puzzle 7 Theme (GERM)";

        localisedTextArray[221, 0] = "Daily 8"; localisedTextArray[221,1] = "Daily Puzzle 8 Theme (SPAN)"; localisedTextArray[221,2] = "Daily Puzzle 8 Theme (GERM)";

        localisedTextArray[222, 0] = "Daily 9"; localisedTextArray[222,1] = "Daily Puzzle 9 Theme (SPAN)"; localisedTextArray[222,2] = "Daily Puzzle 9 Theme (GERM)";

        localisedTextArray[223, 0] = "Daily 10"; localisedTextArray[223,1] = "Daily Puzzle 10 Theme (SPAN)"; localisedTextArray[223,2] = "Daily Puzzle 10 Theme (GERM)";
        {
            // A declaration-free block whose braces only group Daily 11 to Daily 20, rows 224 to
            // 233; removing them would change nothing at run time.
            localisedTextArray[224, 0] = "Daily 11"; localisedTextArray[224,1] = "Daily Puzzle 11 Theme (SPAN)"; localisedTextArray[224,2] = "Daily Puzzle 11 Theme (GERM)";

            localisedTextArray[225, 0] = "Daily 12"; localisedTextArray[225,1] = "Daily Puzzle 12 Theme (SPAN)"; localisedTextArray[225,2] = "Daily Puzzle 12 Theme (GERM)";

            localisedTextArray[226, 0] = "Daily 13"; localisedTextArray[226,1] = "Daily Puzzle 13 Theme (SPAN)"; localisedTextArray[226,2] = "Daily Puzzle 13 Theme (GERM)";

            localisedTextArray[227, 0] = "Daily 14"; localisedTextArray[227,1] = "Daily Puzzle 14 Theme (SPAN)"; localisedTextArray[227,2] = "Daily Puzzle 14 Theme (GERM)";

            localisedTextArray[228, 0] = "Daily 15"; localisedTextArray[228,1] = "Daily Puzzle 15 Theme (SPAN)"; localisedTextArray[228,2] = "Daily Puzzle 15 Theme (GERM)";

            localisedTextArray[229, 0] = "Daily 16"; localisedTextArray[229,1] = "Daily Puzzle 16 Theme (SPAN)"; localisedTextArray[229,2] = "Daily Puzzle 16 Theme (GERM)";

            localisedTextArray[230, 0] = "Daily 17"; localisedTextArray[230,1] = "Daily Puzzle 17 Theme (SPAN)"; localisedTextArray[230,2] = "Daily Puzzle 17 Theme (GERM)";

            localisedTextArray[231, 0] = "Daily 18"; localisedTextArray[231,1] = "Daily Puzzle 18 Theme (SPAN)"; localisedTextArray[231,2] = "Daily Puzzle 18 Theme (GERM)";

            localisedTextArray[232, 0] = "Daily 19"; localisedTextArray[232,1] = "Daily Puzzle 19 Theme (SPAN)"; localisedTextArray[232,2] = "Daily Puzzle 19 Theme (GERM)";

            localisedTextArray[233, 0] = "Daily 20"; localisedTextArray[233,1] = "Daily Puzzle 20 Theme (SPAN)"; localisedTextArray[233,2] = "Daily Puzzle 20 Theme (GERM)";
        }
        {
            // Daily 21 to Daily 30 fill rows 234 to 243; for example "Daily 25" sits at 213 + 25 =
            // 238.
            localisedTextArray[234, 0] = "Daily 21"; localisedTextArray[234,1] = "Daily Puzzle 21 Theme (SPAN)"; localisedTextArray[234,2] = "Daily Puzzle 21 Theme (GERM)";

            localisedTextArray[235, 0] = "Daily 22"; localisedTextArray[235,1] = "Daily Puzzle 22 Theme (SPAN)"; localisedTextArray[235,2] = "Daily Puzzle 22 Theme (GERM)";

            localisedTextArray[236, 0] = "Daily 23"; localisedTextArray[236,1] = "Daily Puzzle 23 Theme (SPAN)"; localisedTextArray[236,2] = "Daily Puzzle 23 Theme (GERM)";

            localisedTextArray[237, 0] = "Daily 24"; localisedTextArray[237,1] = "Daily Puzzle 24 Theme (SPAN)"; localisedTextArray[237,2] = "Daily Puzzle 24 Theme (GERM)";

            localisedTextArray[238, 0] = "Daily 25"; localisedTextArray[238,1] = "Daily Puzzle 25 Theme (SPAN)"; localisedTextArray[238,2] = "Daily Puzzle 25 Theme (GERM)";

            localisedTextArray[239, 0] = "Daily 26"; localisedTextArray[239,1] = "Daily Puzzle 26 Theme (SPAN)"; localisedTextArray[239,2] = "Daily Puzzle 26 Theme (GERM)";

            localisedTextArray[240, 0] = "Daily 27"; localisedTextArray[240,1] = "Daily Puzzle 27 Theme (SPAN)"; localisedTextArray[240,2] = "Daily Puzzle 27 Theme (GERM)";

            localisedTextArray[241, 0] = "Daily 28"; localisedTextArray[241,1] = "Daily Puzzle 28 Theme (SPAN)"; localisedTextArray[241,2] = "Daily Puzzle 28 Theme (GERM)";

            localisedTextArray[242, 0] = "Daily 29"; localisedTextArray[242,1] = "Daily Puzzle 29 Theme (SPAN)"; localisedTextArray[242,2] = "Daily Puzzle 29 Theme (GERM)";

            localisedTextArray[243, 0] = "Daily 30"; localisedTextArray[243,1] = "Daily Puzzle 30 Theme (SPAN)"; localisedTextArray[243,2] = "Daily Puzzle 30 Theme (GERM)";
        }
        {
            // This outer block runs to the end of the daily section at row 412 and holds the
            // nested blocks below; the nesting adds no behaviour, and each write inside runs once,
            // in the order written.
            localisedTextArray[244, 0] = "Daily 31"; localisedTextArray[244,1] = "Daily Puzzle 31 Theme (SPAN)"; localisedTextArray[244,2] = "Daily Puzzle 31 Theme (GERM)";

            localisedTextArray[245, 0] = "Daily 32"; localisedTextArray[245,1] = "Daily Puzzle 32 Theme (SPAN)"; localisedTextArray[245,2] = "Daily Puzzle 32 Theme (GERM)";

            localisedTextArray[246, 0] = "Daily 33"; localisedTextArray[246,1] = "Daily Puzzle 33 Theme (SPAN)"; localisedTextArray[246,2] = "Daily Puzzle 33 Theme (GERM)";

            localisedTextArray[247, 0] = "Daily 34"; localisedTextArray[247,1] = "Daily Puzzle 34 Theme (SPAN)"; localisedTextArray[247,2] = "Daily Puzzle 34 Theme (GERM)";

            localisedTextArray[248, 0] = "Daily 35"; localisedTextArray[248,1] = "Daily Puzzle 35 Theme (SPAN)"; localisedTextArray[248,2] = "Daily Puzzle 35 Theme (GERM)";

            localisedTextArray[249, 0] = "Daily 36"; localisedTextArray[249,1] = "Daily Puzzle 36 Theme (SPAN)"; localisedTextArray[249,2] = "Daily Puzzle 36 Theme (GERM)";

            localisedTextArray[250, 0] = "Daily 37"; localisedTextArray[250,1] = "Daily Puzzle 37 Theme (SPAN)"; localisedTextArray[250,2] = "Daily Puzzle 37 Theme (GERM)";

            localisedTextArray[251, 0] = "Daily 38"; localisedTextArray[251,1] = "Daily Puzzle 38 Theme (SPAN)"; localisedTextArray[251,2] = "Daily Puzzle 38 Theme (GERM)";

            localisedTextArray[252, 0] = "Daily 39"; localisedTextArray[252,1] = "Daily Puzzle 39 Theme (SPAN)"; localisedTextArray[252,2] = "Daily Puzzle 39 Theme (GERM)";

            localisedTextArray[253, 0] = "Daily 40"; localisedTextArray[253,1] = "Daily Puzzle 40 Theme (SPAN)"; localisedTextArray[253,2] = "Daily Puzzle 40 Theme (GERM)";

            localisedTextArray[254, 0] = "Daily 41"; localisedTextArray[254,1] = "Daily Puzzle 41 Theme (SPAN)"; localisedTextArray[254,2] = "Daily Puzzle 41 Theme (GERM)";

            localisedTextArray[255, 0] = "Daily 42"; localisedTextArray[255,1] = "Daily Puzzle 42 Theme (SPAN)"; localisedTextArray[255,2] = "Daily Puzzle 42 Theme (GERM)";

            localisedTextArray[256, 0] = "Daily 43"; localisedTextArray[256,1] = "Daily Puzzle 43 Theme (SPAN)"; localisedTextArray[256,2] = "Daily Puzzle 43 Theme (GERM)";
            {
                // First nested block: Daily 44 to Daily 63 on rows 257 to 276, for example "Daily
                // 50" at 213 + 50 = 263.
                localisedTextArray[257, 0] = "Daily 44"; localisedTextArray[257,1] = "Daily Puzzle 44 Theme (SPAN)"; localisedTextArray[257,2] = "Daily Puzzle 44 Theme (GERM)";

                localisedTextArray[258, 0] = "Daily 45"; localisedTextArray[258,1] = "Daily Puzzle 45 Theme (SPAN)"; localisedTextArray[258,2] = "Daily Puzzle 45 Theme (GERM)";

                localisedTextArray[259, 0] = "Daily 46"; localisedTextArray[259,1] = "Daily Puzzle 46 Theme (SPAN)"; localisedTextArray[259,2] = "Daily Puzzle 46 Theme (GERM)";

                localisedTextArray[260, 0] = "Daily 47"; localisedTextArray[260,1] = "Daily Puzzle 47 Theme (SPAN)"; localisedTextArray[260,2] = "Daily Puzzle 47 Theme (GERM)";

                localisedTextArray[261, 0] = "Daily 48"; localisedTextArray[261,1] = "Daily Puzzle 48 Theme (SPAN)"; localisedTextArray[261,2] = "Daily Puzzle 48 Theme (GERM)";

                localisedTextArray[262, 0] = "Daily 49"; localisedTextArray[262,1] = "Daily Puzzle 49 Theme (SPAN)"; localisedTextArray[262,2] = "Daily Puzzle 49 Theme (GERM)";

                localisedTextArray[263, 0] = "Daily 50"; localisedTextArray[263,1] = "Daily Puzzle 50 Theme (SPAN)"; localisedTextArray[263,2] = "Daily Puzzle 50 Theme (GERM)";

                localisedTextArray[264, 0] = "Daily 51"; localisedTextArray[264,1] = "Daily Puzzle 51 Theme (SPAN)"; localisedTextArray[264,2] = "Daily Puzzle 51 Theme (GERM)";

                localisedTextArray[265, 0] = "Daily 52"; localisedTextArray[265,1] = "Daily Puzzle 52 Theme (SPAN)"; localisedTextArray[265,2] = "Daily Puzzle 52 Theme (GERM)";

                localisedTextArray[266, 0] = "Daily 53"; localisedTextArray[266,1] = "Daily Puzzle 53 Theme (SPAN)"; localisedTextArray[266,2] = "Daily Puzzle 53 Theme (GERM)";

                localisedTextArray[267, 0] = "Daily 54"; localisedTextArray[267,1] = "Daily Puzzle 54 Theme (SPAN)"; localisedTextArray[267,2] = "Daily Puzzle 54 Theme (GERM)";

                localisedTextArray[268, 0] = "Daily 55"; localisedTextArray[268,1] = "Daily Puzzle 55 Theme (SPAN)"; localisedTextArray[268,2] = "Daily Puzzle 55 Theme (GERM)";

                localisedTextArray[269, 0] = "Daily 56"; localisedTextArray[269,1] = "Daily Puzzle 56 Theme (SPAN)"; localisedTextArray[269,2] = "Daily Puzzle 56 Theme (GERM)";

                localisedTextArray[270, 0] = "Daily 57"; localisedTextArray[270,1] = "Daily Puzzle 57 Theme (SPAN)"; localisedTextArray[270,2] = "Daily Puzzle 57 Theme (GERM)";

                localisedTextArray[271, 0] = "Daily 58"; localisedTextArray[271,1] = "Daily Puzzle 58 Theme (SPAN)"; localisedTextArray[271,2] = "Daily Puzzle 58 Theme (GERM)";

                localisedTextArray[272, 0] = "Daily 59"; localisedTextArray[272,1] = "Daily Puzzle 59 Theme (SPAN)"; localisedTextArray[272,2] = "Daily Puzzle 59 Theme (GERM)";

                localisedTextArray[273, 0] = "Daily 60"; localisedTextArray[273,1] = "Daily Puzzle 60 Theme (SPAN)"; localisedTextArray[273,2] = "Daily Puzzle 60 Theme (GERM)";

                localisedTextArray[274, 0] = "Daily 61"; localisedTextArray[274,1] = "Daily Puzzle 61 Theme (SPAN)"; localisedTextArray[274,2] = "Daily Puzzle 61 Theme (GERM)";

                localisedTextArray[275, 0] = "Daily 62"; localisedTextArray[275,1] = "Daily Puzzle 62 Theme (SPAN)"; localisedTextArray[275,2] = "Daily Puzzle 62 Theme (GERM)";

                localisedTextArray[276, 0] = "Daily 63"; localisedTextArray[276,1] = "Daily Puzzle 63 Theme (SPAN)"; localisedTextArray[276,2] = "Daily Puzzle 63 Theme (GERM)";
            }
            {
                // Daily 64 to Daily 73 sit on rows 277 to 286; row 280, for example, holds "Daily
                // 67".
                localisedTextArray[277, 0] = "Daily 64"; localisedTextArray[277,1] = "Daily Puzzle 64 Theme (SPAN)"; localisedTextArray[277,2] = "Daily Puzzle 64 Theme (GERM)";

                localisedTextArray[278, 0] = "Daily 65"; localisedTextArray[278,1] = "Daily Puzzle 65 Theme (SPAN)"; localisedTextArray[278,2] = "Daily Puzzle 65 Theme (GERM)";

                localisedTextArray[279, 0] = "Daily 66"; localisedTextArray[279,1] = "Daily Puzzle 66 Theme (SPAN)"; localisedTextArray[279,2] = "Daily Puzzle 66 Theme (GERM)";

                localisedTextArray[280, 0] = "Daily 67"; localisedTextArray[280,1] = "Daily Puzzle 67 Theme (SPAN)"; localisedTextArray[280,2] = "Daily Puzzle 67 Theme (GERM)";

                localisedTextArray[281, 0] = "Daily 68"; localisedTextArray[281,1] = "Daily Puzzle 68 Theme (SPAN)"; localisedTextArray[281,2] = "Daily Puzzle 68 Theme (GERM)";

                localisedTextArray[282, 0] = "Daily 69"; localisedTextArray[282,1] = "Daily Puzzle 69 Theme (SPAN)"; localisedTextArray[282,2] = "Daily Puzzle 69 Theme (GERM)";

                localisedTextArray[283, 0] = "Daily 70"; localisedTextArray[283,1] = "Daily Puzzle 71 Theme (SPAN)"; localisedTextArray[283,2] = "Daily Puzzle 71 Theme (GERM)";

                localisedTextArray[284, 0] = "Daily 71"; localisedTextArray[284,1] = "Daily Puzzle 72 Theme (SPAN)"; localisedTextArray[284,2] = "Daily Puzzle 72 Theme (GERM)";

                localisedTextArray[285, 0] = "Daily 72"; localisedTextArray[285,1] = "Daily Puzzle 73 Theme (SPAN)"; localisedTextArray[285,2] = "Daily Puzzle 73 Theme (GERM)";

                localisedTextArray[286, 0] = "Daily 73"; localisedTextArray[286,1] = "Daily Puzzle 74 Theme (SPAN)"; localisedTextArray[286,2] = "Daily Puzzle 74 Theme (GERM)";
            }
            {
                // Daily 74 to Daily 84 on rows 287 to 297, eleven rows in one block.
                localisedTextArray[287, 0] = "Daily 74"; localisedTextArray[287,1] = "Daily Puzzle 75 Theme (SPAN)"; localisedTextArray[287,2] = "Daily Puzzle 75 Theme (GERM)";

                localisedTextArray[288, 0] = "Daily 75"; localisedTextArray[288,1] = "Daily Puzzle 76 Theme (SPAN)"; localisedTextArray[288,2] = "Daily Puzzle 76 Theme (GERM)";

                localisedTextArray[289, 0] = "Daily 76"; localisedTextArray[289,1] = "Daily Puzzle 77 Theme (SPAN)"; localisedTextArray[289,2] = "Daily Puzzle 77 Theme (GERM)";

                localisedTextArray[290, 0] = "Daily 77"; localisedTextArray[290,1] = "Daily Puzzle 78 Theme (SPAN)"; localisedTextArray[290,2] = "Daily Puzzle 78 Theme (GERM)";

                localisedTextArray[291, 0] = "Daily 78"; localisedTextArray[291,1] = "Daily Puzzle 79 Theme (SPAN)"; localisedTextArray[291,2] = "Daily Puzzle 79 Theme (GERM)";

                localisedTextArray[292, 0] = "Daily 79"; localisedTextArray[292,1] = "Daily Puzzle 80 Theme (SPAN)"; localisedTextArray[292,2] = "Daily Puzzle 80 Theme (GERM)";

                localisedTextArray[293, 0] = "Daily 80"; localisedTextArray[293,1] = "Daily Puzzle 81 Theme (SPAN)"; localisedTextArray[293,2] = "Daily Puzzle 81 Theme (GERM)";

                localisedTextArray[294, 0] = "Daily 81"; localisedTextArray[294,1] = "Daily Puzzle 82 Theme (SPAN)"; localisedTextArray[294,2] = "Daily Puzzle 82 Theme (GERM)";

                localisedTextArray[295, 0] = "Daily 82"; localisedTextArray[295,1] = "Daily Puzzle 83 Theme (SPAN)"; localisedTextArray[295,2] = "Daily Puzzle 83 Theme (GERM)";

                localisedTextArray[296, 0] = "Daily 83"; localisedTextArray[296,1] = "Daily Puzzle 84 Theme (SPAN)"; localisedTextArray[296,2] = "Daily Puzzle 84 Theme (GERM)";

                localisedTextArray[297, 0] = "Daily 84"; localisedTextArray[297,1] = "Daily Puzzle 85 Theme (SPAN)"; localisedTextArray[297,2] = "Daily Puzzle 85 Theme (GERM)";
            }
            {
                // Daily 85 to Daily 94 on rows 298 to 307.
                localisedTextArray[298, 0] = "Daily 85"; localisedTextArray[298,1] = "Daily Puzzle 86 Theme (SPAN)"; localisedTextArray[298,2] = "Daily Puzzle 86 Theme (GERM)";

                localisedTextArray[299, 0] = "Daily 86"; localisedTextArray[299,1] = "Daily Puzzle 87 Theme (SPAN)"; localisedTextArray[299,2] = "Daily Puzzle 87 Theme (GERM)";

                localisedTextArray[300, 0] = "Daily 87"; localisedTextArray[300,1] = "Daily Puzzle 88 Theme (SPAN)"; localisedTextArray[300,2] = "Daily Puzzle 88 Theme (GERM)";

                localisedTextArray[301, 0] = "Daily 88"; localisedTextArray[301,1] = "Daily Puzzle 89 Theme (SPAN)"; localisedTextArray[301,2] = "Daily Puzzle 89 Theme (GERM)";

                localisedTextArray[302, 0] = "Daily 89"; localisedTextArray[302,1] = "Daily Puzzle 90 Theme (SPAN)"; localisedTextArray[302,2] = "Daily Puzzle 90 Theme (GERM)";

                localisedTextArray[303, 0] = "Daily 90"; localisedTextArray[303,1] = "Daily Puzzle 91 Theme (SPAN)"; localisedTextArray[303,2] = "Daily Puzzle 91 Theme (GERM)";

                localisedTextArray[304, 0] = "Daily 91"; localisedTextArray[304,1] = "Daily Puzzle 92 Theme (SPAN)"; localisedTextArray[304,2] = "Daily Puzzle 92 Theme (GERM)";

                localisedTextArray[305, 0] = "Daily 92"; localisedTextArray[305,1] = "Daily Puzzle 93 Theme (SPAN)"; localisedTextArray[305,2] = "Daily Puzzle 93 Theme (GERM)";

                localisedTextArray[306, 0] = "Daily 93"; localisedTextArray[306,1] = "Daily Puzzle 94 Theme (SPAN)"; localisedTextArray[306,2] = "Daily Puzzle 94 Theme (GERM)";

                localisedTextArray[307, 0] = "Daily 94"; localisedTextArray[307,1] = "Daily Puzzle 95 Theme (SPAN)"; localisedTextArray[307,2] = "Daily Puzzle 95 Theme (GERM)";
            }
            {
                // Daily 95 to Daily 106 on rows 308 to 319; from row 313 on, the labels in columns
                // 1 and 2 begin with NEW.
                localisedTextArray[308, 0] = "Daily 95"; localisedTextArray[308,1] = "Daily Puzzle 96 Theme (SPAN)"; localisedTextArray[308,2] = "Daily Puzzle 96 Theme (GERM)";

                localisedTextArray[309, 0] = "Daily 96"; localisedTextArray[309,1] = "Daily Puzzle 97 Theme (SPAN)"; localisedTextArray[309,2] = "Daily Puzzle 97 Theme (GERM)";

                localisedTextArray[310, 0] = "Daily 97"; localisedTextArray[310,1] = "Daily Puzzle 98 Theme (SPAN)"; localisedTextArray[310,2] = "Daily Puzzle 98 Theme (GERM)";

                localisedTextArray[311, 0] = "Daily 98"; localisedTextArray[311,1] = "Daily Puzzle 99 Theme (SPAN)"; localisedTextArray[311,2] = "Daily Puzzle 99 Theme (GERM)";

                localisedTextArray[312, 0] = "Daily 99"; localisedTextArray[312,1] = "Daily Puzzle 100 Theme (SPAN)"; localisedTextArray[312,2] = "Daily Puzzle 100 Theme (GERM)";

                localisedTextArray[313, 0] = "Daily 100"; localisedTextArray[313,1] = "NEW Daily Puzzle 101 Theme (SPAN)"; localisedTextArray[313,2] = "NEW Daily Puzzle 101 Theme (GERM)";

                localisedTextArray[314, 0] = "Daily 101"; localisedTextArray[314,1] = "NEW Daily Puzzle 102 Theme (SPAN)"; localisedTextArray[314,2] = "NEW Daily Puzzle 102 Theme (GERM)";

                localisedTextArray[315, 0] = "Daily 102"; localisedTextArray[315,1] = "NEW Daily Puzzle 103 Theme (SPAN)"; localisedTextArray[315,2] = "NEW Daily Puzzle 103 Theme (GERM)";

                localisedTextArray[316, 0] = "Daily 103"; localisedTextArray[316,1] = "NEW Daily Puzzle 104 Theme (SPAN)"; localisedTextArray[316,2] = "NEW Daily Puzzle 104 Theme (GERM)";

                localisedTextArray[317, 0] = "Daily 104"; localisedTextArray[317,1] = "NEW Daily Puzzle 105 Theme (SPAN)"; localisedTextArray[317,2] = "NEW Daily Puzzle 105 Theme (GERM)";

                localisedTextArray[318, 0] = "Daily 105"; localisedTextArray[318,1] = "NEW Daily Puzzle 106 Theme (SPAN)"; localisedTextArray[318,2] = "NEW Daily Puzzle 106 Theme (GERM)";

                localisedTextArray[319, 0] = "Daily 106"; localisedTextArray[319,1] = "NEW Daily Puzzle 107 Theme (SPAN)"; localisedTextArray[319,2] = "NEW Daily Puzzle 107 Theme (GERM)";
            }
            {

                // Daily 107 to Daily 123 on rows 320 to 336; the blank line opening the block has
                // no effect.
                localisedTextArray[320, 0] = "Daily 107"; localisedTextArray[320,1] = "NEW Daily Puzzle 108 Theme (SPAN)"; localisedTextArray[320,2] = "NEW Daily Puzzle 108 Theme (GERM)";

                localisedTextArray[321, 0] = "Daily 108"; localisedTextArray[321,1] = "NEW Daily Puzzle 109 Theme (SPAN)"; localisedTextArray[321,2] = "NEW Daily Puzzle 109 Theme (GERM)";

                localisedTextArray[322, 0] = "Daily 109"; localisedTextArray[322,1] = "NEW Daily Puzzle 110 Theme (SPAN)"; localisedTextArray[322,2] = "NEW Daily Puzzle 110 Theme (GERM)";

                localisedTextArray[323, 0] = "Daily 110"; localisedTextArray[323,1] = "NEW Daily Puzzle 111 Theme (SPAN)"; localisedTextArray[323,2] = "NEW Daily Puzzle 111 Theme (GERM)";

                localisedTextArray[324, 0] = "Daily 111"; localisedTextArray[324,1] = "NEW Daily Puzzle 112 Theme (SPAN)"; localisedTextArray[324,2] = "NEW Daily Puzzle 112 Theme (GERM)";

                localisedTextArray[325, 0] = "Daily 112"; localisedTextArray[325,1] = "NEW Daily Puzzle 113 Theme (SPAN)"; localisedTextArray[325,2] = "NEW Daily Puzzle 113 Theme (GERM)";

                localisedTextArray[326, 0] = "Daily 113"; localisedTextArray[326,1] = "NEW Daily Puzzle 114 Theme (SPAN)"; localisedTextArray[326,2] = "NEW Daily Puzzle 114 Theme (GERM)";

                localisedTextArray[327, 0] = "Daily 114"; localisedTextArray[327,1] = "NEW Daily Puzzle 115 Theme (SPAN)"; localisedTextArray[327,2] = "NEW Daily Puzzle 115 Theme (GERM)";

                localisedTextArray[328, 0] = "Daily 115"; localisedTextArray[328,1] = "NEW Daily Puzzle 116 Theme (SPAN)"; localisedTextArray[328,2] = "NEW Daily Puzzle 116 Theme (GERM)";

                localisedTextArray[329, 0] = "Daily 116"; localisedTextArray[329,1] = "NEW Daily Puzzle 117 Theme (SPAN)"; localisedTextArray[329,2] = "NEW Daily Puzzle 117 Theme (GERM)";

                localisedTextArray[330, 0] = "Daily 117"; localisedTextArray[330,1] = "NEW Daily Puzzle 118 Theme (SPAN)"; localisedTextArray[330,2] = "NEW Daily Puzzle 118 Theme (GERM)";

                localisedTextArray[331, 0] = "Daily 118"; localisedTextArray[331,1] = "NEW Daily Puzzle 119 Theme (SPAN)"; localisedTextArray[331,2] = "NEW Daily Puzzle 119 Theme (GERM)";

                localisedTextArray[332, 0] = "Daily 119"; localisedTextArray[332,1] = "NEW Daily Puzzle 120 Theme (SPAN)"; localisedTextArray[332,2] = "NEW Daily Puzzle 120 Theme (GERM)";

                localisedTextArray[333, 0] = "Daily 120"; localisedTextArray[333,1] = "NEW Daily Puzzle 121 Theme (SPAN)"; localisedTextArray[333,2] = "NEW Daily Puzzle 121 Theme (GERM)";

                localisedTextArray[334, 0] = "Daily 121"; localisedTextArray[334,1] = "NEW Daily Puzzle 122 Theme (SPAN)"; localisedTextArray[334,2] = "NEW Daily Puzzle 122 Theme (GERM)";

                localisedTextArray[335, 0] = "Daily 122"; localisedTextArray[335,1] = "NEW Daily Puzzle 123 Theme (SPAN)"; localisedTextArray[335,2] = "NEW Daily Puzzle 123 Theme (GERM)";

                localisedTextArray[336, 0] = "Daily 123"; localisedTextArray[336,1] = "#124 Super Smash Bros Melee"; localisedTextArray[336,2] = "#125 Not Yet Designed";

            }
            {
                // Daily 124 to Daily 139 on rows 337 to 352.
                localisedTextArray[337, 0] = "Daily 124"; localisedTextArray[337,1] = "NEW Daily Puzzle 125 Theme (SPAN)"; localisedTextArray[337,2] = "NEW Daily Puzzle 125 Theme (GERM)";

                localisedTextArray[338, 0] = "Daily 125"; localisedTextArray[338,1] = "NEW Daily Puzzle 126 Theme (SPAN)"; localisedTextArray[338,2] = "NEW Daily Puzzle 126 Theme (GERM)";

                localisedTextArray[339, 0] = "Daily 126"; localisedTextArray[339,1] = "NEW Daily Puzzle 127 Theme (SPAN)"; localisedTextArray[339,2] = "NEW Daily Puzzle 127 Theme (GERM)";

                localisedTextArray[340, 0] = "Daily 127"; localisedTextArray[340,1] = "NEW Daily Puzzle 128 Theme (SPAN)"; localisedTextArray[340,2] = "NEW Daily Puzzle 128 Theme (GERM)";

                localisedTextArray[341, 0] = "Daily 128"; localisedTextArray[341,1] = "NEW Daily Puzzle 129 Theme (SPAN)"; localisedTextArray[341,2] = "NEW Daily Puzzle 129 Theme (GERM)";

                localisedTextArray[342, 0] = "Daily 129"; localisedTextArray[342,1] = "NEW Daily Puzzle 130 Theme (SPAN)"; localisedTextArray[342,2] = "NEW Daily Puzzle 130 Theme (GERM)";

                localisedTextArray[343, 0] = "Daily 130"; localisedTextArray[343,1] = "NEW Daily Puzzle 131 Theme (SPAN)"; localisedTextArray[343,2] = "NEW Daily Puzzle 131 Theme (GERM)";

                localisedTextArray[344, 0] = "Daily 131"; localisedTextArray[344,1] = "NEW Daily Puzzle 132 Theme (SPAN)"; localisedTextArray[344,2] = "NEW Daily Puzzle 132 Theme (GERM)";

                localisedTextArray[345, 0] = "Daily 132"; localisedTextArray[345,1] = "NEW Daily Puzzle 133 Theme (SPAN)"; localisedTextArray[345,2] = "NEW Daily Puzzle 133 Theme (GERM)";

                localisedTextArray[346, 0] = "Daily 133"; localisedTextArray[346,1] = "NEW Daily Puzzle 134 Theme (SPAN)"; localisedTextArray[346,2] = "NEW Daily Puzzle 134 Theme (GERM)";

                localisedTextArray[347, 0] = "Daily 134"; localisedTextArray[347,1] = "NEW Daily Puzzle 135 Theme (SPAN)"; localisedTextArray[347,2] = "NEW Daily Puzzle 135 Theme (GERM)";

                localisedTextArray[348, 0] = "Daily 135"; localisedTextArray[348,1] = "NEW Daily Puzzle 136 Theme (SPAN)"; localisedTextArray[348,2] = "NEW Daily Puzzle 136 Theme (GERM)";

                localisedTextArray[349, 0] = "Daily 136"; localisedTextArray[349,1] = "NEW Daily Puzzle 137 Theme (SPAN)"; localisedTextArray[349,2] = "NEW Daily Puzzle 137 Theme (GERM)";

                localisedTextArray[350, 0] = "Daily 137"; localisedTextArray[350,1] = "NEW Daily Puzzle 138 Theme (SPAN)"; localisedTextArray[350,2] = "NEW Daily Puzzle 138 Theme (GERM)";

                localisedTextArray[351, 0] = "Daily 138"; localisedTextArray[351,1] = "NEW Daily Puzzle 139 Theme (SPAN)"; localisedTextArray[351,2] = "NEW Daily Puzzle 139 Theme (GERM)";

                localisedTextArray[352, 0] = "Daily 139"; localisedTextArray[352,1] = "NEW Daily Puzzle 140 Theme (SPAN)"; localisedTextArray[352,2] = "NEW Daily Puzzle 140 Theme (GERM)";
            }
            {
                // Daily 140 to Daily 144 on rows 353 to 357; the blocks from here on are shorter
                // but still only group lines.
                localisedTextArray[353, 0] = "Daily 140"; localisedTextArray[353,1] = "NEW Daily Puzzle 141 Theme (SPAN)"; localisedTextArray[353,2] = "NEW Daily Puzzle 141 Theme (GERM)";

                localisedTextArray[354, 0] = "Daily 141"; localisedTextArray[354,1] = "NEW Daily Puzzle 142 Theme (SPAN)"; localisedTextArray[354,2] = "NEW Daily Puzzle 142 Theme (GERM)";

                localisedTextArray[355, 0] = "Daily 142"; localisedTextArray[355,1] = "NEW Daily Puzzle 143 Theme (SPAN)"; localisedTextArray[355,2] = "NEW Daily Puzzle 143 Theme (GERM)";

                localisedTextArray[356, 0] = "Daily 143"; localisedTextArray[356,1] = "NEW Daily Puzzle 144 Theme (SPAN)"; localisedTextArray[356,2] = "NEW Daily Puzzle 144 Theme (GERM)";

                localisedTextArray[357, 0] = "Daily 144"; localisedTextArray[357,1] = "NEW Daily Puzzle 145 Theme (SPAN)"; localisedTextArray[357,2] = "NEW Daily Puzzle 145 Theme (GERM)";
            }
            {
                // Daily 145 to Daily 149 on rows 358 to 362.
                localisedTextArray[358, 0] = "Daily 145"; localisedTextArray[358,1] = "NEW Daily Puzzle 146 Theme (SPAN)"; localisedTextArray[358,2] = "NEW Daily Puzzle 146 Theme (GERM)";

                localisedTextArray[359, 0] = "Daily 146"; localisedTextArray[359,1] = "NEW Daily Puzzle 147 Theme (SPAN)"; localisedTextArray[359,2] = "NEW Daily Puzzle 147 Theme (GERM)";

                localisedTextArray[360, 0] = "Daily 147"; localisedTextArray[360,1] = "NEW Daily Puzzle 148 Theme (SPAN)"; localisedTextArray[360,2] = "NEW Daily Puzzle 148 Theme (GERM)";

                localisedTextArray[361, 0] = "Daily 148"; localisedTextArray[361,1] = "NEW Daily Puzzle 149 Theme (SPAN)"; localisedTextArray[361,2] = "NEW Daily Puzzle 149 Theme (GERM)";

                localisedTextArray[362, 0] = "Daily 149"; localisedTextArray[362,1] = "NEW Daily Puzzle 150 Theme (SPAN)"; localisedTextArray[362,2] = "NEW Daily Puzzle 150 Theme (GERM)";
            }
            {
                // Daily 150 to Daily 154 on rows 363 to 367.
                localisedTextArray[363, 0] = "Daily 150"; localisedTextArray[363,1] = "NEW Daily Puzzle 151 Theme (SPAN)"; localisedTextArray[363,2] = "NEW Daily Puzzle 151 Theme (GERM)";

                localisedTextArray[364, 0] = "Daily 151"; localisedTextArray[364,1] = "NEW Daily Puzzle 152 Theme (SPAN)"; localisedTextArray[364,2] = "NEW Daily Puzzle 152 Theme (GERM)";

                localisedTextArray[365, 0] = "Daily 152"; localisedTextArray[365,1] = "NEW Daily Puzzle 153 Theme (SPAN)"; localisedTextArray[365,2] = "NEW Daily Puzzle 153 Theme (GERM)";

                localisedTextArray[366, 0] = "Daily 153"; localisedTextArray[366,1] = "NEW Daily Puzzle 154 Theme (SPAN)"; localisedTextArray[366,2] = "NEW Daily Puzzle 154 Theme (GERM)";

                localisedTextArray[367, 0] = "Daily 154"; localisedTextArray[367,1] = "NEW Daily Puzzle 155 Theme (SPAN)"; localisedTextArray[367,2] = "NEW Daily Puzzle 155 Theme (GERM)";
            }
            {
                // Daily 155 to Daily 159 on rows 368 to 372; the extra space after the comma
                // inside the index brackets on these lines is only layout.
                localisedTextArray[368, 0] = "Daily 155"; localisedTextArray[368, 1] = "NEW Daily Puzzle 156 Theme (SPAN)"; localisedTextArray[368, 2] = "NEW Daily Puzzle 156 Theme (GERM)";

                localisedTextArray[369, 0] = "Daily 156"; localisedTextArray[369, 1] = "NEW Daily Puzzle 157 Theme (SPAN)"; localisedTextArray[369, 2] = "NEW Daily Puzzle 157 Theme (GERM)";

                localisedTextArray[370, 0] = "Daily 157"; localisedTextArray[370, 1] = "NEW Daily Puzzle 158 Theme (SPAN)"; localisedTextArray[370, 2] = "NEW Daily Puzzle 158 Theme (GERM)";

                localisedTextArray[371, 0] = "Daily 158"; localisedTextArray[371, 1] = "NEW Daily Puzzle 159 Theme (SPAN)"; localisedTextArray[371, 2] = "NEW Daily Puzzle 159 Theme (GERM)";

                localisedTextArray[372, 0] = "Daily 159"; localisedTextArray[372, 1] = "NEW Daily Puzzle 160 Theme (SPAN)"; localisedTextArray[372, 2] = "NEW Daily Puzzle 160 Theme (GERM)";
            }
            {
                // Daily 160 to Daily 163 on rows 373 to 376.
                localisedTextArray[373, 0] = "Daily 160"; localisedTextArray[373, 1] = "NEW Daily Puzzle 161 Theme (SPAN)"; localisedTextArray[373, 2] = "NEW Daily Puzzle 161 Theme (GERM)";

                localisedTextArray[374, 0] = "Daily 161"; localisedTextArray[374, 1] = "NEW Daily Puzzle 162 Theme (SPAN)"; localisedTextArray[374, 2] = "NEW Daily Puzzle 162 Theme (GERM)";

                localisedTextArray[375, 0] = "Daily 162"; localisedTextArray[375, 1] = "NEW Daily Puzzle 163 Theme (SPAN)"; localisedTextArray[375, 2] = "NEW Daily Puzzle 163 Theme (GERM)";

                localisedTextArray[376, 0] = "Daily 163"; localisedTextArray[376, 1] = "NEW Daily Puzzle 164 Theme (SPAN)"; localisedTextArray[376, 2] = "NEW Daily Puzzle 164 Theme (GERM)";
            }
            {
                // Daily 164 to Daily 179 on rows 377 to 392, the longest of the late blocks.
                localisedTextArray[377, 0] = "Daily 164"; localisedTextArray[377, 1] = "NEW Daily Puzzle 165 Theme (SPAN)"; localisedTextArray[377, 2] = "NEW Daily Puzzle 165 Theme (GERM)";

                localisedTextArray[378, 0] = "Daily 165"; localisedTextArray[378, 1] = "NEW Daily Puzzle 166 Theme (SPAN)"; localisedTextArray[378, 2] = "NEW Daily Puzzle 166 Theme (GERM)";

                localisedTextArray[379, 0] = "Daily 166"; localisedTextArray[379, 1] = "NEW Daily Puzzle 167 Theme (SPAN)"; localisedTextArray[379, 2] = "NEW Daily Puzzle 167 Theme (GERM)";

                localisedTextArray[380, 0] = "Daily 167"; localisedTextArray[380, 1] = "NEW Daily Puzzle 168 Theme (SPAN)"; localisedTextArray[380, 2] = "NEW Daily Puzzle 168 Theme (GERM)";

                localisedTextArray[381, 0] = "Daily 168"; localisedTextArray[381, 1] = "NEW Daily Puzzle 169 Theme (SPAN)"; localisedTextArray[381, 2] = "NEW Daily Puzzle 169 Theme (GERM)";

                localisedTextArray[382, 0] = "Daily 169"; localisedTextArray[382, 1] = "NEW Daily Puzzle 170 Theme (SPAN)"; localisedTextArray[382, 2] = "NEW Daily Puzzle 170 Theme (GERM)";

                localisedTextArray[383, 0] = "Daily 170"; localisedTextArray[383, 1] = "NEW Daily Puzzle 171 Theme (SPAN)"; localisedTextArray[383, 2] = "NEW Daily Puzzle 171 Theme (GERM)";

                localisedTextArray[384, 0] = "Daily 171"; localisedTextArray[384, 1] = "NEW Daily Puzzle 172 Theme (SPAN)"; localisedTextArray[384, 2] = "NEW Daily Puzzle 172 Theme (GERM)";

                localisedTextArray[385, 0] = "Daily 172"; localisedTextArray[385, 1] = "NEW Daily Puzzle 173 Theme (SPAN)"; localisedTextArray[385, 2] = "NEW Daily Puzzle 173 Theme (GERM)";

                localisedTextArray[386, 0] = "Daily 173"; localisedTextArray[386, 1] = "NEW Daily Puzzle 174 Theme (SPAN)"; localisedTextArray[386, 2] = "NEW Daily Puzzle 174 Theme (GERM)";

                localisedTextArray[387, 0] = "Daily 174"; localisedTextArray[387, 1] = "NEW Daily Puzzle 175 Theme (SPAN)"; localisedTextArray[387, 2] = "NEW Daily Puzzle 175 Theme (GERM)";

                localisedTextArray[388, 0] = "Daily 175"; localisedTextArray[388, 1] = "NEW Daily Puzzle 176 Theme (SPAN)"; localisedTextArray[388, 2] = "NEW Daily Puzzle 176 Theme (GERM)";

                localisedTextArray[389, 0] = "Daily 176"; localisedTextArray[389, 1] = "NEW Daily Puzzle 177 Theme (SPAN)"; localisedTextArray[389, 2] = "NEW Daily Puzzle 177 Theme (GERM)";

                localisedTextArray[390, 0] = "Daily 177"; localisedTextArray[390, 1] = "NEW Daily Puzzle 178 Theme (SPAN)"; localisedTextArray[390, 2] = "NEW Daily Puzzle 178 Theme (GERM)";

                localisedTextArray[391, 0] = "Daily 178"; localisedTextArray[391, 1] = "NEW Daily Puzzle 179 Theme (SPAN)"; localisedTextArray[391, 2] = "NEW Daily Puzzle 179 Theme (GERM)";

                localisedTextArray[392, 0] = "Daily 179"; localisedTextArray[392, 1] = "NEW Daily Puzzle 180 Theme (SPAN)"; localisedTextArray[392, 2] = "NEW Daily Puzzle 180 Theme (GERM)";
            }
            {
                // A block holding a single row: Daily 180 at row 393.
                localisedTextArray[393, 0] = "Daily 180"; localisedTextArray[393, 1] = "NEW Daily Puzzle 181 Theme (SPAN)"; localisedTextArray[393, 2] = "NEW Daily Puzzle 181 Theme (GERM)";
            }
            {
                // Daily 181 and Daily 182 on rows 394 and 395, the last rows whose column 0 uses
                // the short "Daily n" form.
                localisedTextArray[394, 0] = "Daily 181"; localisedTextArray[394, 1] = "NEW Daily Puzzle 182 Theme (SPAN)"; localisedTextArray[394, 2] = "NEW Daily Puzzle 182 Theme (GERM)";

                localisedTextArray[395, 0] = "Daily 182"; localisedTextArray[395, 1] = "NEW Daily Puzzle 183 Theme (SPAN)"; localisedTextArray[395, 2] = "NEW Daily Puzzle 183 Theme (GERM)";
            }
            {
                // From row 396 on, column 0 holds the full themed wording of columns 1 and 2
                // without the bracketed tag, so these rows are best looked up by row rather than
                // by the number in the text.
                localisedTextArray[396, 0] = "NEW Daily Puzzle 184 Theme"; localisedTextArray[396, 1] = "NEW Daily Puzzle 184 Theme (SPAN)"; localisedTextArray[396, 2] = "NEW Daily Puzzle 184 Theme (GERM)";
            }
            {
                localisedTextArray[397, 0] = "NEW Daily Puzzle 185 Theme"; localisedTextArray[397, 1] = "NEW Daily Puzzle 185 Theme (SPAN)"; localisedTextArray[397, 2] = "NEW Daily Puzzle 185 Theme (GERM)";
            }
            {
                localisedTextArray[398, 0] = "NEW Daily Puzzle 186 Theme"; localisedTextArray[398, 1] = "NEW Daily Puzzle 186 Theme (SPAN)"; localisedTextArray[398, 2] = "NEW Daily Puzzle 186 Theme (GERM)";
            }
            {
                localisedTextArray[399, 0] = "NEW Daily Puzzle 187 Theme"; localisedTextArray[399, 1] = "NEW Daily Puzzle 187 Theme (SPAN)"; localisedTextArray[399, 2] = "NEW Daily Puzzle 187 Theme (GERM)";
            }
            {
                // Rows 400 to 404 in one block; the one-row blocks just above and this five-row
                // block behave the same.
                localisedTextArray[400, 0] = "NEW Daily Puzzle 188 Theme"; localisedTextArray[400, 1] = "NEW Daily Puzzle 188 Theme (SPAN)"; localisedTextArray[400, 2] = "NEW Daily Puzzle 188 Theme (GERM)";

                localisedTextArray[401, 0] = "NEW Daily Puzzle 189 Theme"; localisedTextArray[401, 1] = "NEW Daily Puzzle 189 Theme (SPAN)"; localisedTextArray[401, 2] = "NEW Daily Puzzle 189 Theme (GERM)";

                localisedTextArray[402, 0] = "NEW Daily Puzzle 190 Theme"; localisedTextArray[402, 1] = "NEW Daily Puzzle 190 Theme (SPAN)"; localisedTextArray[402, 2] = "NEW Daily Puzzle 190 Theme (GERM)";

                localisedTextArray[403, 0] = "NEW Daily Puzzle 191 Theme"; localisedTextArray[403, 1] = "NEW Daily Puzzle 191 Theme (SPAN)"; localisedTextArray[403, 2] = "NEW Daily Puzzle 191 Theme (GERM)";

                localisedTextArray[404, 0] = "NEW Daily Puzzle 192 Theme"; localisedTextArray[404, 1] = "NEW Daily Puzzle 192 Theme (SPAN)"; localisedTextArray[404, 2] = "NEW Daily Puzzle 192 Theme (GERM)";
            }
            {
                // Rows 405 to 410 in one block, following the same three-column pattern.
                localisedTextArray[405, 0] = "NEW Daily Puzzle 193 Theme"; localisedTextArray[405, 1] = "NEW Daily Puzzle 193 Theme (SPAN)"; localisedTextArray[405, 2] = "NEW Daily Puzzle 193 Theme (GERM)";

                localisedTextArray[406, 0] = "NEW Daily Puzzle 194 Theme"; localisedTextArray[406, 1] = "NEW Daily Puzzle 194 Theme (SPAN)"; localisedTextArray[406, 2] = "NEW Daily Puzzle 194 Theme (GERM)";

                localisedTextArray[407, 0] = "NEW Daily Puzzle 195 Theme"; localisedTextArray[407, 1] = "NEW Daily Puzzle 195 Theme (SPAN)"; localisedTextArray[407, 2] = "NEW Daily Puzzle 195 Theme (GERM)";

                localisedTextArray[408, 0] = "NEW Daily Puzzle 196 Theme"; localisedTextArray[408, 1] = "NEW Daily Puzzle 196 Theme (SPAN)"; localisedTextArray[408, 2] = "NEW Daily Puzzle 196 Theme (GERM)";

                localisedTextArray[409, 0] = "NEW Daily Puzzle 197 Theme"; localisedTextArray[409, 1] = "NEW Daily Puzzle 197 Theme (SPAN)"; localisedTextArray[409, 2] = "NEW Daily Puzzle 197 Theme (GERM)";

                localisedTextArray[410, 0] = "NEW Daily Puzzle 198 Theme"; localisedTextArray[410, 1] = "NEW Daily Puzzle 198 Theme (SPAN)"; localisedTextArray[410, 2] = "NEW Daily Puzzle 198 Theme (GERM)";
            }
            {
                // Rows 411 and 412 end the daily section; row 413 is not written, and the title
                // section begins at row 414.
                localisedTextArray[411, 0] = "NEW Daily Puzzle 199 Theme"; localisedTextArray[411, 1] = "NEW Daily Puzzle 199 Theme (SPAN)"; localisedTextArray[411, 2] = "NEW Daily Puzzle 199 Theme (GERM)";

                localisedTextArray[412, 0] = "NEW Daily Puzzle 200 Theme"; localisedTextArray[412, 1] = "NEW Daily Puzzle 200 Theme (SPAN)"; localisedTextArray[412, 2] = "NEW Daily Puzzle 200 Theme (GERM)";
            }
        }



        // Titles fill column 0 only. Row 414 holds the starting title, then ten groups of eleven
        // follow at rows 415 + 20 × k to 425 + 20 × k for k from 0 to 9, with nine unwritten rows
        // between groups; the group at k = 2, for example, runs from 455 to 465.
        localisedTextArray[414, 0] = "Initial title";
        // Row 415 opens the first title group, which runs to row 425 directly after the starting
        // title, so row 414 and this group together fill twelve consecutive rows.
        localisedTextArray[415, 0] = "Day tripper";
        localisedTextArray[416, 0] = "Tourist";
        localisedTextArray[417, 0] = "Cosmopolitan";
        localisedTextArray[418, 0] = "Globetrotter";
        localisedTextArray[419, 0] = "Earth scientist";
        localisedTextArray[420, 0] = "World wonder";
        localisedTextArray[421, 0] = "Europhile";
        localisedTextArray[422, 0] = "New worlder";
        localisedTextArray[423, 0] = "Cockney";
        localisedTextArray[424, 0] = "Afrophile";
        localisedTextArray[425, 0] = "Asiaphile";


        // Second title group at row 435, twenty rows after 415; rows 426 to 434 are not written.
        localisedTextArray[435, 0] = "Know it all";
        localisedTextArray[436, 0] = "Marketing guru";
        localisedTextArray[437, 0] = "Post millennial";
        localisedTextArray[438, 0] = "Master historian";
        localisedTextArray[439, 0] = "Legend";
        localisedTextArray[440, 0] = "Founding father";
        localisedTextArray[441, 0] = "War historian";
        localisedTextArray[442, 0] = "Baby boomer";
        localisedTextArray[443, 0] = "Entrepeneur";
        localisedTextArray[444, 0] = "Born ruler";
        localisedTextArray[445, 0] = "Highbrow";

        // Third title group, rows 455 to 465, from 415 + 20 × 2 = 455.
        localisedTextArray[455, 0] = "Gastronome";
        localisedTextArray[456, 0] = "Paparazzi";
        localisedTextArray[457, 0] = "Sweet tooth";
        localisedTextArray[458, 0] = "Bite sized";
        localisedTextArray[459, 0] = "Bartender";
        localisedTextArray[460, 0] = "Petrol head";
        localisedTextArray[461, 0] = "Beerocrat";
        localisedTextArray[462, 0] = "Fashionista";
        localisedTextArray[463, 0] = "Santas helper";
        localisedTextArray[464, 0] = "Vegetarian";
        localisedTextArray[465, 0] = "Health freak";

        // Rows 475 to 485.
        localisedTextArray[475, 0] = "Muggle";
        // Item n of this fourth group (k = 3) sits at row 475 + (n − 1), so row 476 is item 2.
        localisedTextArray[476, 0] = "Human dictionary";
        localisedTextArray[477, 0] = "Disciple";
        localisedTextArray[478, 0] = "Mockingjay";
        localisedTextArray[479, 0] = "Later's baby";
        localisedTextArray[480, 0] = "Baby bookworm";
        localisedTextArray[481, 0] = "Bookworm";
        localisedTextArray[482, 0] = "Superpowered";
        localisedTextArray[483, 0] = "Demigod";
        localisedTextArray[484, 0] = "Bard of Avon";
        localisedTextArray[485, 0] = "Barrel rider";



        // Fifth title group, rows 495 to 505 (k = 4).
        localisedTextArray[495, 0] = "Disneyite";
        localisedTextArray[496, 0] = "Cinephile";
        localisedTextArray[497, 0] = "Movie critic";
        localisedTextArray[498, 0] = "To infinity and beyond";
        localisedTextArray[499, 0] = "King clown";
        localisedTextArray[500, 0] = "Head elf";
        localisedTextArray[501, 0] = "Dark lord";
        localisedTextArray[502, 0] = "Vampire";
        localisedTextArray[503, 0] = "Starstruck";
        localisedTextArray[504, 0] = "Dark Knight";
        localisedTextArray[505, 0] = "Jedi Master";

        // Sixth title group, rows 515 to 525 (k = 5).
        localisedTextArray[515, 0] = "Y2K kid";
        localisedTextArray[516, 0] = "Songsmith";
        localisedTextArray[517, 0] = "Virtuoso";
        localisedTextArray[518, 0] = "Lyrical gansgsta";
        localisedTextArray[519, 0] = "Wrecking ball";
        localisedTextArray[520, 0] = "Directioner";
        localisedTextArray[521, 0] = "Carol singer";
        localisedTextArray[522, 0] = "King of pop";
        localisedTextArray[523, 0] = "Swifter";
        localisedTextArray[524, 0] = "Belieber";
        localisedTextArray[525, 0] = "One hit wonder";

        // Seventh title group, rows 535 to 545 (k = 6).
        localisedTextArray[535, 0] = "Zoologist";
        localisedTextArray[536, 0] = "Doctor";
        localisedTextArray[537, 0] = "King monkey";
        localisedTextArray[538, 0] = "Pack leader";
        localisedTextArray[539, 0] = "Elementary particle";
        localisedTextArray[540, 0] = "Chief scientist";
        localisedTextArray[541, 0] = "Lead surgeon";
        localisedTextArray[542, 0] = "Pharmacologist";
        localisedTextArray[543, 0] = "Ununoctium";
        localisedTextArray[544, 0] = "Inventor";
        localisedTextArray[545, 0] = "King of the jungle";


        // Eighth title group, rows 555 to 565 (k = 7).
        localisedTextArray[555, 0] = "Olympian";
        localisedTextArray[556, 0] = "MVP";
        localisedTextArray[557, 0] = "Man of the match";
        localisedTextArray[558, 0] = "Cheerleader";
        localisedTextArray[559, 0] = "Slam dunk";
        localisedTextArray[560, 0] = "All rounder";
        localisedTextArray[561, 0] = "All star";
        localisedTextArray[562, 0] = "Golden boot";
        localisedTextArray[563, 0] = "King of the rink";
        localisedTextArray[564, 0] = "Wrestlemaniac";
        localisedTextArray[565, 0] = "Grand slammer";

        // Ninth title group, rows 575 to 585; punctuation such as the question and exclamation
        // marks is part of the stored text.
        localisedTextArray[575, 0] = "Telly addict";
        localisedTextArray[576, 0] = "How you doin?";
        localisedTextArray[577, 0] = "Giggity giggity giggity";
        localisedTextArray[578, 0] = "Bazinga!";
        localisedTextArray[579, 0] = "Say my name";
        localisedTextArray[580, 0] = "Brolly lover";
        localisedTextArray[581, 0] = "Commercial break";
        localisedTextArray[582, 0] = "Animaniac";
        localisedTextArray[583, 0] = "Couch potato";
        localisedTextArray[584, 0] = "Survivor";
        localisedTextArray[585, 0] = "Khaleesi";

        // Tenth and last title group, rows 595 to 605 (k = 9); rows 606 to 614 are not written.
        localisedTextArray[595, 0] = "Pro gamer";
        localisedTextArray[596, 0] = "Super mario";
        localisedTextArray[597, 0] = "Game sage";
        localisedTextArray[598, 0] = "Sony pony";
        localisedTextArray[599, 0] = "Plaything";
        localisedTextArray[600, 0] = "Retro fanb";
        localisedTextArray[601, 0] = "Board game geek";
        localisedTextArray[602, 0] = "Gym leader";
        localisedTextArray[603, 0] = "Manic Miner";
        localisedTextArray[604, 0] = "Party animal";
        localisedTextArray[605, 0] = "Carry champion";


        // Pack labels sit at row 614 + n for PUZZLE PACK n, so pack 1 is row 615 and pack 11 is
        // row 625; only column 0 is set.
        localisedTextArray[615, 0] = "PUZZLE PACK 1";
        localisedTextArray[616, 0] = "PUZZLE PACK 2";
        localisedTextArray[617, 0] = "PUZZLE PACK 3";
        localisedTextArray[618, 0] = "PUZZLE PACK 4";
        localisedTextArray[619, 0] = "PUZZLE PACK 5";
        localisedTextArray[620, 0] = "PUZZLE PACK 6";
        localisedTextArray[621, 0] = "PUZZLE PACK 7";
        localisedTextArray[622, 0] = "PUZZLE PACK 8";
        localisedTextArray[623, 0] = "PUZZLE PACK 9";
        localisedTextArray[624, 0] = "PUZZLE PACK 10";
        localisedTextArray[625, 0] = "PUZZLE PACK 11";


        // Eleven menu prompts on rows 635 to 645, column 0 only; row 646 just after them is set
        // further down with the default player name.
        localisedTextArray[635, 0] = "Buy extra coins here";
        localisedTextArray[636, 0] = "Unlock puzzle packs";
        localisedTextArray[637, 0] = "Buy XP Boosts";
        localisedTextArray[638, 0] = "Unlock daily puzzles";
        localisedTextArray[639, 0] = "Free coins available";
        localisedTextArray[640, 0] = "Change your badge";
        localisedTextArray[641, 0] = "Change your title";
        localisedTextArray[642, 0] = "Find new friends";
        localisedTextArray[643, 0] = "Check your level";
        localisedTextArray[644, 0] = "Connect";
        localisedTextArray[645, 0] = "Send us your feedback";


        // Rows 648 to 650 hold a quit prompt and its two answers, with row 647 not written; the
        // trailing spaces after these statements lie outside the strings and change nothing.
        localisedTextArray[648, 0] = "QUIT GAME"; 
        localisedTextArray[649, 0] = "NO"; 
        localisedTextArray[650, 0] = "YES"; 
    

        // Row 653 is the only row after the daily section that sets column 1; the number at the
        // start of each text is part of the stored string, not a row or column index.
        localisedTextArray[653, 0] = "01 - Language: English"; localisedTextArray[653,1] = "36 - Idioma: Español";

        // The rate-the-app prompt (LocalisedTextContents) and the badge share image, in English only.
        localisedTextArray[626, 0] = "RATE THE GAME";
        // Row 627 follows the heading on 626; row 628 is not written, and row 629 holds the share
        // line.
        localisedTextArray[627, 0] = "Enjoying the game? Tap the stars to rate it";
        localisedTextArray[629, 0] = "I won a new badge!";

        // The default player name.
        localisedTextArray[646, 0] = "Player";

        // The award page after a puzzle and the multiplayer challenge panel.
        localisedTextArray[684, 0] = "Challenge completed";
        // Rows 696 and 697 hold the same text in separate cells, so either can be reworded without
        // touching the other.
        localisedTextArray[696, 0] = "Puzzle complete!";
        localisedTextArray[697, 0] = "Puzzle complete!";
        // Row 698 stores only the label text; no time value is held in this table.
        localisedTextArray[698, 0] = "Your time";

        // The reward chest: headings, what each bonus gives (drawn beside its amount) and the summary.
        localisedTextArray[702, 0] = "TWITTER BONUS CHEST";
        // Rows 702 to 704 belong to the tweet chest and rows 705 and 706 to the plain chest; each
        // string is stored exactly as written, including the capitals of the headings.
        localisedTextArray[703, 0] = "Tap to tweet and open the chest";
        localisedTextArray[704, 0] = "Tweet your result to win a bonus";
        localisedTextArray[705, 0] = "REWARD CHEST";
        localisedTextArray[706, 0] = "Tap to open the chest";
        // The single word on row 707 carries no number of its own; row 708 is not written, and the
        // video offers start at row 709.
        localisedTextArray[707, 0] = "coins";
        // The video offers on rows 709 to 718 state their amounts inside the text, so changing an
        // amount means editing the string itself; nothing in this method computes it.
        localisedTextArray[709, 0] = "Watch a video for 50 coins";
        localisedTextArray[710, 0] = "Watch a video for 100 coins";
        localisedTextArray[711, 0] = "Watch a video for 2 badge tokens";
        localisedTextArray[712, 0] = "Watch a video for 5 badge tokens";
        localisedTextArray[713, 0] = "Watch a video for 100 XP";
        localisedTextArray[714, 0] = "Watch a video for 250 XP";
        localisedTextArray[715, 0] = "Watch a video to double your rewards";
        localisedTextArray[716, 0] = "1 multiplayer point";
        localisedTextArray[717, 0] = "Watch a video for 2 multiplayer points";
        localisedTextArray[718, 0] = "Watch a video for 3 multiplayer points";
        // Rows 719 to 724 are finished sentences with fixed amounts: coins on rows 719 to 721 and
        // XP on rows 722 to 724.
        localisedTextArray[719, 0] = "You got 10 coins";
        localisedTextArray[720, 0] = "You got 50 coins";
        localisedTextArray[721, 0] = "You got 100 coins";
        localisedTextArray[722, 0] = "You got 20 XP";
        localisedTextArray[723, 0] = "You got 100 XP";
        localisedTextArray[724, 0] = "You got 250 XP";
        // Rows 725 and 726 are fragments with spaces at their edges: row 725 ends in a space and
        // row 726 has one on both sides, so text joined around them keeps its word breaks, for
        // example "You got " + "20" + " XP and " gives "You got 20 XP and ". Trimming these values
        // would run the words together.
        localisedTextArray[725, 0] = "You got ";
        localisedTextArray[726, 0] = " XP and ";
        // Rows 727 to 730 report multiplayer results as whole sentences, one row for each point
        // count from 1 to 3 after the doubling line.
        localisedTextArray[727, 0] = "Your match points were doubled";
        localisedTextArray[728, 0] = "You got 1 multiplayer point";
        localisedTextArray[729, 0] = "You got 2 multiplayer points";
        localisedTextArray[730, 0] = "You got 3 multiplayer points";
        // Status lines on rows 731 to 734: an in-progress message, two outcome notices and a plain
        // label.
        localisedTextArray[731, 0] = "Logging in to Twitter...";
        localisedTextArray[732, 0] = "The video did not finish";
        localisedTextArray[733, 0] = "No bonus this time";
        localisedTextArray[734, 0] = "Multiplayer level";

        // The challenge reward, the badge machine bar (the token count sits between 775 and 776)
        // and the badge tokens a chest gives (drawn after their number).
        localisedTextArray[767, 0] = "Reward";
        // Row 774 is a full sentence while rows 775 and 776 are fragments; the leading dash and
        // space of row 776 are part of its text.
        localisedTextArray[774, 0] = "No badge tokens left, win more in reward chests";
        localisedTextArray[775, 0] = "Badge tokens:";
        localisedTextArray[776, 0] = "- tap to roll";
        // Row 908 uses the "(s)" form, so one string serves both a single token and several.
        localisedTextArray[908, 0] = "badge token(s)";
        // Rows 915 and 920 are single labels with no neighbouring rows set in this method.
        localisedTextArray[915, 0] = "Progress";
        localisedTextArray[920, 0] = "Please wait";

        // The notifications question, the reasons drawn after "N COINS" and the news lines.
        localisedTextArray[1036, 0] = "NOTIFICATIONS";
        // Row 1037 is the question shown under the heading on row 1036.
        localisedTextArray[1037, 0] = "Would you like a reminder when a new daily puzzle is ready?";
        // The rows in this run are not consecutive: 1039, 1041 to 1043 and 1046 to 1048 are not
        // written, so they keep their earlier values.
        localisedTextArray[1038, 0] = "from the offer wall";
        localisedTextArray[1040, 0] = "for logging in with Twitter";
        localisedTextArray[1044, 0] = "from the reward chest";
        localisedTextArray[1045, 0] = "for watching the video";
        localisedTextArray[1049, 0] = "for an achievement";
        localisedTextArray[1050, 0] = "for completing the puzzle";
        // Rows 1051 to 1053 are fragments; the leading comma of row 1053 is part of its text.
        localisedTextArray[1051, 0] = "Reached level";
        localisedTextArray[1052, 0] = "Multiplayer level up in";
        localisedTextArray[1053, 0] = ", now level";
        localisedTextArray[1054, 0] = "Won a multiplayer game, score";
        localisedTextArray[1055, 0] = "Earned a new badge";
        // Rows 1051 and 1059 hold identical text, as do rows 1055 and 1061, and row 1057 extends
        // row 1056; each is a separate cell and can be changed on its own.
        localisedTextArray[1056, 0] = "Completed";
        localisedTextArray[1057, 0] = "Completed the theme";
        localisedTextArray[1058, 0] = "Theme completed";
        localisedTextArray[1059, 0] = "Reached level";
        localisedTextArray[1060, 0] = "Daily puzzle completed";
        localisedTextArray[1061, 0] = "Earned a new badge";
        localisedTextArray[1062, 0] = "Multiplayer level up";
        localisedTextArray[1063, 0] = "Won a multiplayer game";
        localisedTextArray[1064, 0] = "Score";
        // Rows 1069 and 1073 stand alone; rows 1065 to 1068 and 1070 to 1072 are not written.
        localisedTextArray[1069, 0] = "Could not post to Twitter, try again later";
        localisedTextArray[1073, 0] = "Match complete!";

        // The challenge heading, more reward chest lines and the offline note under a chest reward.
        localisedTextArray[1110, 0] = "CHALLENGE";
        // Row 1111 is a full sentence, and rows 1112 to 1114 count badge tokens from 1 to 3, using
        // the plural from 2 on.
        localisedTextArray[1111, 0] = "Challenge completed, well done!";
        localisedTextArray[1112, 0] = "You got 1 badge token";
        localisedTextArray[1113, 0] = "You got 2 badge tokens";
        localisedTextArray[1114, 0] = "You got 3 badge tokens";
        // Row 1115 is a sentence and row 1116 the bare item name.
        localisedTextArray[1115, 0] = "You got a Twitter badge";
        localisedTextArray[1116, 0] = "Twitter badge";
        // Boost texts on rows 1117 to 1122 carry their game counts of 1, 3 and 5 inside the
        // strings, in two sets of three: double XP first, then the hint limit.
        localisedTextArray[1117, 0] = "Double XP for 1 game";
        localisedTextArray[1118, 0] = "Double XP for 3 games";
        localisedTextArray[1119, 0] = "Double XP for 5 games";
        localisedTextArray[1120, 0] = "Multiplayer hint limit of 3 for 1 game";
        localisedTextArray[1121, 0] = "Multiplayer hint limit of 3 for 3 games";
        localisedTextArray[1122, 0] = "Multiplayer hint limit of 3 for 5 games";
        // Rows 1123 to 1133 and 1135 to 1141 are not written by this method.
        localisedTextArray[1134, 0] = "Posting to Twitter...";
        // Row 1142 is the highest row written, so localisedTextArray needs at least 1143 rows; a
        // smaller table would throw on the first write past its end and skip everything after it.
        localisedTextArray[1142, 0] = "Go online for bigger rewards";


    }
}
