/*
 * Keeps a 120-row table of records in a text file under Unity's persistent data path and moves it
 * to and from static arrays on PlayerCar_SUBARU. Each line of the file holds four space-separated
 * fields at fixed columns: three 8-character fields and one 2-character field. CreateFile sets the
 * Recors3Ckeck defaults and writes a seeded file only when none exists, while ResetFile overwrites
 * the file with the same seed. ReadFile slices each line into Recors1, Recors2, Recors3 and
 * OkNoPinakas, and SaveFile rewrites the file from those arrays. For rows whose first field starts
 * with "99", SaveFile takes the third field from Recors3Ckeck, so CreateFile must already have run
 * for those rows to get its values.
 */
using UnityEngine;
using System;
using System.IO;

/// <summary>
/// The class holds no instance state. Every file method is static and works on PlayerCar_SUBARU's
/// static arrays, so any caller can use these methods without an instance of this component.
/// </summary>
[Serializable]
public class FILES : MonoBehaviour
{

    /// <summary>
    /// Each of the four file methods rebuilds the full path as persistentDataPath + "/" + fileName
    /// on every call. Changing this value sends later reads and writes to a different file, but it
    /// does not move or remove the old one.
    /// </summary>
    [NonSerializedAttribute] public static string fileName = "recors01.txt";
    /// <summary>
    /// Stays "empty" until ReadFile runs. After that it holds the full file path, because ReadFile
    /// assigns it before checking whether the file exists.
    /// </summary>
    [NonSerializedAttribute] public static string SaveTestText = "empty";


    // Use this for initialization
    public virtual void Start()
    {

    }



    /// <summary>
    /// Replaces the file with the seed table whether or not a file was already there. It does not
    /// touch the PlayerCar_SUBARU arrays, so values already in memory stay as they are until
    /// ReadFile reloads them.
    /// </summary>
    public static void ResetFile()
    {
        string filePath = Application.persistentDataPath + "/" + fileName;

        // File.Delete does not throw when the file is missing, so a first-time reset goes straight
        // on to creating the file.
        File.Delete(filePath);

        // File.CreateText creates the file, or truncates an existing one, and writes UTF-8 text
        // through the returned writer.
        StreamWriter sw = File.CreateText(filePath);

        // Each seed line follows the fixed-column layout that ReadFile slices: "99:99:99" in
        // columns 0 to 7 and 9 to 16, the third field in 18 to 25, and "no" in 27 to 28. Every
        // seed row begins with "99", so after a read and save these rows go through SaveFile's
        // "99" branch. There are 120 lines, which matches the 120 indexes that SaveFile writes
        // back.
        sw.WriteLine("99:99:99 99:99:99 00:25:01 no");
        sw.WriteLine("99:99:99 99:99:99 00:25:02 no");
        sw.WriteLine("99:99:99 99:99:99 00:26:03 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:04 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:05 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:06 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:07 no");
        sw.WriteLine("99:99:99 99:99:99 00:29:08 no");
        sw.WriteLine("99:99:99 99:99:99 00:30:09 no");
        sw.WriteLine("99:99:99 99:99:99 00:40:10 no");
        sw.WriteLine("99:99:99 99:99:99 00:38:11 no");
        sw.WriteLine("99:99:99 99:99:99 00:40:12 no");
        sw.WriteLine("99:99:99 99:99:99 00:58:13 no");
        sw.WriteLine("99:99:99 99:99:99 00:56:14 no");
        sw.WriteLine("99:99:99 99:99:99 00:44:15 no");
        sw.WriteLine("99:99:99 99:99:99 00:59:16 no");
        sw.WriteLine("99:99:99 99:99:99 01:14:17 no");
        sw.WriteLine("99:99:99 99:99:99 01:09:18 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:19 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:20 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:21 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:22 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:23 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:24 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:25 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:26 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:27 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:28 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:29 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:30 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:31 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:32 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:33 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:34 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:35 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:36 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:37 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:38 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:39 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:40 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:41 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:42 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:43 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:44 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:45 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:46 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:47 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:48 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:49 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:50 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:51 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:52 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:53 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:54 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:55 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:56 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:57 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:58 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:59 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:60 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:61 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:62 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:63 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:64 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:65 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:66 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:67 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:68 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:69 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:70 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:71 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:72 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:73 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:74 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:75 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:76 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:77 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:78 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:79 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:80 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:81 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:82 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:83 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:84 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:85 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:86 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:87 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:88 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:89 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:90 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:91 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:92 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:93 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:94 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:95 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:96 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:97 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:98 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:99 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:00 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:01 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:02 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:03 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:04 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:05 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:06 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:07 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:08 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:09 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:10 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:11 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:12 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:13 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:14 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:15 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:16 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:17 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:18 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:19 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:20 no");

        // Close flushes the buffered lines to disk and releases the file. Without it, the file
        // could be left empty or partly written, and a later Delete or CreateText on the same path
        // could fail while the handle stays open.
        sw.Close();



    }
    /// <summary>
    /// Assigns all 120 Recors3Ckeck entries first and only then checks the file. The defaults are
    /// therefore set on every call, including calls that return early because the file already
    /// exists.
    /// </summary>
    public static void CreateFile()
    {
        PlayerCar_SUBARU.Recors3Ckeck[0] = "00:25:01";
        PlayerCar_SUBARU.Recors3Ckeck[1] = "00:25:02";
        PlayerCar_SUBARU.Recors3Ckeck[2] = "00:26:03";
        PlayerCar_SUBARU.Recors3Ckeck[3] = "00:28:04";
        PlayerCar_SUBARU.Recors3Ckeck[4] = "00:28:05";
        PlayerCar_SUBARU.Recors3Ckeck[5] = "00:28:06";
        PlayerCar_SUBARU.Recors3Ckeck[6] = "00:28:07";
        PlayerCar_SUBARU.Recors3Ckeck[7] = "00:29:08";
        PlayerCar_SUBARU.Recors3Ckeck[8] = "00:30:09";
        PlayerCar_SUBARU.Recors3Ckeck[9] = "00:40:10";
        PlayerCar_SUBARU.Recors3Ckeck[10] = "00:38:11";
        PlayerCar_SUBARU.Recors3Ckeck[11] = "00:40:12";
        PlayerCar_SUBARU.Recors3Ckeck[12] = "00:58:13";
        PlayerCar_SUBARU.Recors3Ckeck[13] = "00:56:14";
        PlayerCar_SUBARU.Recors3Ckeck[14] = "00:44:15";
        PlayerCar_SUBARU.Recors3Ckeck[15] = "00:59:16";
        PlayerCar_SUBARU.Recors3Ckeck[16] = "01:14:17";
        PlayerCar_SUBARU.Recors3Ckeck[17] = "01:09:18";
        // From index 18 on, the defaults begin with "99" rather than "00" or "01". The text is
        // copied as is into the third field of "99" rows when saving; nothing here parses it.
        PlayerCar_SUBARU.Recors3Ckeck[18] = "99:00:19";
        PlayerCar_SUBARU.Recors3Ckeck[19] = "99:00:20";
        PlayerCar_SUBARU.Recors3Ckeck[20] = "99:00:21";
        PlayerCar_SUBARU.Recors3Ckeck[21] = "99:00:22";
        PlayerCar_SUBARU.Recors3Ckeck[22] = "99:00:23";
        PlayerCar_SUBARU.Recors3Ckeck[23] = "99:00:24";
        PlayerCar_SUBARU.Recors3Ckeck[24] = "99:00:25";
        PlayerCar_SUBARU.Recors3Ckeck[25] = "99:00:26";
        PlayerCar_SUBARU.Recors3Ckeck[26] = "99:00:27";
        PlayerCar_SUBARU.Recors3Ckeck[27] = "99:00:28";
        PlayerCar_SUBARU.Recors3Ckeck[28] = "99:00:29";
        PlayerCar_SUBARU.Recors3Ckeck[29] = "99:00:30";
        // Index 30 gets "99:00:31", while the seed line for that row in the file below has
        // "99:08:31". Once SaveFile runs, the Recors3Ckeck value is the one written for a "99"
        // row.
        PlayerCar_SUBARU.Recors3Ckeck[30] = "99:00:31";
        PlayerCar_SUBARU.Recors3Ckeck[31] = "99:00:32";
        PlayerCar_SUBARU.Recors3Ckeck[32] = "99:00:33";
        PlayerCar_SUBARU.Recors3Ckeck[33] = "99:00:34";
        PlayerCar_SUBARU.Recors3Ckeck[34] = "99:00:35";
        PlayerCar_SUBARU.Recors3Ckeck[35] = "99:00:36";
        PlayerCar_SUBARU.Recors3Ckeck[36] = "99:00:37";
        PlayerCar_SUBARU.Recors3Ckeck[37] = "99:00:38";
        PlayerCar_SUBARU.Recors3Ckeck[38] = "99:00:39";
        PlayerCar_SUBARU.Recors3Ckeck[39] = "99:00:40";
        PlayerCar_SUBARU.Recors3Ckeck[40] = "99:00:41";
        PlayerCar_SUBARU.Recors3Ckeck[41] = "99:00:42";
        PlayerCar_SUBARU.Recors3Ckeck[42] = "99:00:43";
        PlayerCar_SUBARU.Recors3Ckeck[43] = "99:00:44";
        PlayerCar_SUBARU.Recors3Ckeck[44] = "99:00:45";
        PlayerCar_SUBARU.Recors3Ckeck[45] = "99:00:46";
        PlayerCar_SUBARU.Recors3Ckeck[46] = "99:00:47";
        PlayerCar_SUBARU.Recors3Ckeck[47] = "99:00:48";
        PlayerCar_SUBARU.Recors3Ckeck[48] = "99:00:49";
        PlayerCar_SUBARU.Recors3Ckeck[49] = "99:00:50";
        PlayerCar_SUBARU.Recors3Ckeck[50] = "99:00:51";
        PlayerCar_SUBARU.Recors3Ckeck[51] = "99:00:52";
        PlayerCar_SUBARU.Recors3Ckeck[52] = "99:00:53";
        PlayerCar_SUBARU.Recors3Ckeck[53] = "99:00:54";
        PlayerCar_SUBARU.Recors3Ckeck[54] = "99:00:55";
        PlayerCar_SUBARU.Recors3Ckeck[55] = "99:00:56";
        PlayerCar_SUBARU.Recors3Ckeck[56] = "99:00:57";
        PlayerCar_SUBARU.Recors3Ckeck[57] = "99:00:58";
        PlayerCar_SUBARU.Recors3Ckeck[58] = "99:00:59";
        PlayerCar_SUBARU.Recors3Ckeck[59] = "99:00:60";
        PlayerCar_SUBARU.Recors3Ckeck[60] = "99:00:61";
        PlayerCar_SUBARU.Recors3Ckeck[61] = "99:00:62";
        PlayerCar_SUBARU.Recors3Ckeck[62] = "99:00:63";
        PlayerCar_SUBARU.Recors3Ckeck[63] = "99:00:64";
        PlayerCar_SUBARU.Recors3Ckeck[64] = "99:00:65";
        PlayerCar_SUBARU.Recors3Ckeck[65] = "99:00:66";
        PlayerCar_SUBARU.Recors3Ckeck[66] = "99:00:67";
        PlayerCar_SUBARU.Recors3Ckeck[67] = "99:00:68";
        PlayerCar_SUBARU.Recors3Ckeck[68] = "99:00:69";
        PlayerCar_SUBARU.Recors3Ckeck[69] = "99:00:70";
        PlayerCar_SUBARU.Recors3Ckeck[70] = "99:00:71";
        PlayerCar_SUBARU.Recors3Ckeck[71] = "99:00:72";
        PlayerCar_SUBARU.Recors3Ckeck[72] = "99:00:73";
        PlayerCar_SUBARU.Recors3Ckeck[73] = "99:00:74";
        PlayerCar_SUBARU.Recors3Ckeck[74] = "99:00:75";
        PlayerCar_SUBARU.Recors3Ckeck[75] = "99:00:76";
        PlayerCar_SUBARU.Recors3Ckeck[76] = "99:00:77";
        PlayerCar_SUBARU.Recors3Ckeck[77] = "99:00:78";
        PlayerCar_SUBARU.Recors3Ckeck[78] = "99:00:79";
        PlayerCar_SUBARU.Recors3Ckeck[79] = "99:00:80";
        PlayerCar_SUBARU.Recors3Ckeck[80] = "99:00:81";
        PlayerCar_SUBARU.Recors3Ckeck[81] = "99:00:82";
        PlayerCar_SUBARU.Recors3Ckeck[82] = "99:00:83";
        PlayerCar_SUBARU.Recors3Ckeck[83] = "99:00:84";
        PlayerCar_SUBARU.Recors3Ckeck[84] = "99:00:85";
        PlayerCar_SUBARU.Recors3Ckeck[85] = "99:00:86";
        PlayerCar_SUBARU.Recors3Ckeck[86] = "99:00:87";
        PlayerCar_SUBARU.Recors3Ckeck[87] = "99:00:88";
        PlayerCar_SUBARU.Recors3Ckeck[88] = "99:00:89";
        PlayerCar_SUBARU.Recors3Ckeck[89] = "99:00:90";
        PlayerCar_SUBARU.Recors3Ckeck[90] = "99:00:91";
        PlayerCar_SUBARU.Recors3Ckeck[91] = "99:00:92";
        PlayerCar_SUBARU.Recors3Ckeck[92] = "99:00:93";
        PlayerCar_SUBARU.Recors3Ckeck[93] = "99:00:94";
        PlayerCar_SUBARU.Recors3Ckeck[94] = "99:00:95";
        PlayerCar_SUBARU.Recors3Ckeck[95] = "99:00:96";
        PlayerCar_SUBARU.Recors3Ckeck[96] = "99:00:97";
        PlayerCar_SUBARU.Recors3Ckeck[97] = "99:00:98";
        PlayerCar_SUBARU.Recors3Ckeck[98] = "99:00:99";
        // Indexes 99 through 119 all receive "99:00:01". These are the values SaveFile writes into
        // the third field of "99" rows at those positions, replacing the distinct values in the
        // seed lines below.
        PlayerCar_SUBARU.Recors3Ckeck[99] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[100] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[101] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[102] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[103] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[104] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[105] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[106] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[107] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[108] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[109] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[110] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[111] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[112] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[113] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[114] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[115] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[116] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[117] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[118] = "99:00:01";
        PlayerCar_SUBARU.Recors3Ckeck[119] = "99:00:01";




        // The path is built the same way as in the other methods, so all of them agree on one
        // file.
        string filePath = Application.persistentDataPath + "/" + fileName;

        // If a file already exists, it is left untouched and no seed is written, so rows saved
        // earlier survive repeated calls. Only the Recors3Ckeck defaults above are refreshed.
        if (File.Exists(filePath))
        {
            return;
        }

        // This point is reached only when no file exists at the path, so CreateText makes a new
        // file here rather than truncating one.
        StreamWriter sw = File.CreateText(filePath);

        // The seed content is the same as ResetFile's 120 lines, so a fresh install and a reset
        // start from the same table.
        sw.WriteLine("99:99:99 99:99:99 00:25:01 no");
        sw.WriteLine("99:99:99 99:99:99 00:25:02 no");
        sw.WriteLine("99:99:99 99:99:99 00:26:03 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:04 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:05 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:06 no");
        sw.WriteLine("99:99:99 99:99:99 00:28:07 no");
        sw.WriteLine("99:99:99 99:99:99 00:29:08 no");
        sw.WriteLine("99:99:99 99:99:99 00:30:09 no");
        sw.WriteLine("99:99:99 99:99:99 00:40:10 no");
        sw.WriteLine("99:99:99 99:99:99 00:38:11 no");
        sw.WriteLine("99:99:99 99:99:99 00:40:12 no");
        sw.WriteLine("99:99:99 99:99:99 00:58:13 no");
        sw.WriteLine("99:99:99 99:99:99 00:56:14 no");
        sw.WriteLine("99:99:99 99:99:99 00:44:15 no");
        sw.WriteLine("99:99:99 99:99:99 00:59:16 no");
        sw.WriteLine("99:99:99 99:99:99 01:14:17 no");
        sw.WriteLine("99:99:99 99:99:99 01:09:18 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:19 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:20 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:21 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:22 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:23 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:24 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:25 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:26 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:27 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:28 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:29 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:30 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:31 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:32 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:33 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:34 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:35 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:36 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:37 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:38 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:39 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:40 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:41 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:42 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:43 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:44 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:45 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:46 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:47 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:48 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:49 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:50 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:51 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:52 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:53 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:54 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:55 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:56 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:57 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:58 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:59 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:60 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:61 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:62 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:63 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:64 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:65 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:66 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:67 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:68 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:69 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:70 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:71 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:72 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:73 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:74 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:75 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:76 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:77 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:78 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:79 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:80 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:81 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:82 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:83 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:84 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:85 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:86 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:87 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:88 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:89 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:90 no");
        sw.WriteLine("99:99:99 99:99:99 99:08:91 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:92 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:93 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:94 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:95 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:96 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:97 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:98 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:99 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:00 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:01 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:02 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:03 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:04 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:05 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:06 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:07 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:08 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:09 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:10 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:11 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:12 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:13 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:14 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:15 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:16 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:17 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:18 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:19 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:20 no");

        // Flushes and releases the new file so that a ReadFile call right after can open it.
        sw.Close();



    }
    /// <summary>
    /// Rewrites the whole file from the in-memory arrays, always producing exactly 120 lines no
    /// matter how many lines ReadFile loaded. All five arrays must have at least 120 entries, and
    /// Recors3Ckeck must already be filled by CreateFile for rows that start with "99".
    /// </summary>
    public static void SaveFile()
    {

        string filePath = Application.persistentDataPath + "/" + fileName;

        // The old file is removed before anything is written, so any rows not held in the arrays
        // are lost. File.Delete is a no-op when the file does not exist.
        File.Delete(filePath);

        StreamWriter sw = File.CreateText(filePath);

        // Logs the full target path, which shows where persistentDataPath points on the current
        // platform.
        Debug.Log("FILE.dat -- >> SAVE " + filePath + " ");




        // The bound of 120 is fixed rather than taken from an array length. It matches the number
        // of seed rows written by ResetFile and CreateFile.
        int i2 = 0;
        for (i2 = 0; i2 < 120; i2 += 1)
        {


            // The entry is cast to string before slicing. A null entry, or one shorter than two
            // characters, makes Substring throw and stops the save partway through.
            string SubText = (string)PlayerCar_SUBARU.Recors1[i2];
            string SubBig = SubText.Substring(0, 2);
            // Worked example: if Recors1[0] is "99:99:99", SubBig is "99" and the row is written
            // as "99:99:99 " + Recors2[0] + " 00:25:01 no", with "00:25:01" coming from
            // Recors3Ckeck[0]. If Recors1[0] were "00:41:07", SubBig would be "00" and the else
            // branch would write Recors3[0] and OkNoPinakas[0] instead.
            if (SubBig == "99")
            {
                // For "99" rows, whatever was read into Recors3 and OkNoPinakas is ignored. The
                // third field comes from Recors3Ckeck and the fourth is always "no".
                sw.WriteLine(PlayerCar_SUBARU.Recors1[i2] + " " + PlayerCar_SUBARU.Recors2[i2] + " " + PlayerCar_SUBARU.Recors3Ckeck[i2] + " no");
            }
            else
            {
                // For other rows, the line keeps the loaded or updated third field and flag.
                // Fields are joined with single spaces, so ReadFile's fixed columns still line up
                // only if Recors1, Recors2 and Recors3 entries are exactly 8 characters each.
                sw.WriteLine(PlayerCar_SUBARU.Recors1[i2] + " " + PlayerCar_SUBARU.Recors2[i2] + " " + PlayerCar_SUBARU.Recors3[i2] + " " + PlayerCar_SUBARU.OkNoPinakas[i2]);
            }


        }

        sw.Close();
    }

    /// <summary>
    /// Loads the file into the arrays line by line, starting at index 0. It never clears the
    /// arrays, so indexes past the last line read keep whatever values they held before.
    /// </summary>
    public static void ReadFile()
    {
        string filePath = Application.persistentDataPath + "/" + fileName;
        // Assigned before the existence check, so this records the path even when nothing gets
        // loaded.
        SaveTestText = filePath;




        // When the file is missing, the method returns at the else branch below and leaves every
        // array unchanged. Calling CreateFile first guarantees a file is there.
        if (File.Exists(filePath))
        {
            // StreamReader opens the file for reading with UTF-8 as the default encoding, which
            // matches what File.CreateText wrote.
            StreamReader theReader = new StreamReader(filePath);

            // The first line is read before the loop so the loop condition can test it. For an
            // empty file this returns null and the loop body never runs.
            string line = theReader.ReadLine();
            // m is the array index for the current line and is also the count of lines stored so
            // far.
            int m = 0;


            // The for loop re-initialises m to 0 and advances by reading the next line rather than
            // by counting. It stops at end of file, when ReadLine returns null.
            for (m = 0; line != null; line = theReader.ReadLine())
            {
                // Worked example: the line "99:99:99 99:99:99 00:25:01 no" gives Recors1
                // "99:99:99" from columns 0 to 7, Recors2 "99:99:99" from 9 to 16, and Recors3
                // "00:25:01" from 18 to 25. The separators at columns 8, 17 and 26 are skipped
                // without being checked.
                PlayerCar_SUBARU.Recors1[m] = line.Substring(0, 8);
                PlayerCar_SUBARU.Recors2[m] = line.Substring(9, 8);
                PlayerCar_SUBARU.Recors3[m] = line.Substring(18, 8);
                // OkNoPinakas gets columns 27 to 28, here "no". Every line must be at least 29
                // characters long or Substring throws; anything after column 28 is ignored.
                PlayerCar_SUBARU.OkNoPinakas[m] = line.Substring(27, 2);


                // Line k of the file lands at index k. Every target array must therefore have room
                // for as many entries as the file has lines.
                m++;

            }

            // Closing releases the file handle, so SaveFile or ResetFile can delete and recreate
            // the file afterwards.
            theReader.Close();
        }
        else
        {
            // Nothing is loaded in this case, and SaveTestText already holds the path.
            return;
        }
    }
    /// <summary>
    /// Empty, and nothing in this file calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}
