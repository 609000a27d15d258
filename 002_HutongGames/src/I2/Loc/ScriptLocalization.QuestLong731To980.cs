/*
 * Exposes quest long-description texts as static, read-only string properties of
 * ScriptLocalization, one property per key. Each getter passes a string literal equal to its own
 * property name to Get, along with the same six further arguments (true, 0, true, false, null,
 * null), and returns Get's result unchanged. No property has a backing field, so every read makes
 * a fresh call and nothing is cached or shared between properties. The keys run in ordinal string
 * order from QuestLongDescription731 to QuestLongDescription980. As a result, shorter numbers such
 * as 74, 8 or 9 sit among the three-digit keys rather than before them.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// This first entry sets the pattern every later one copies. It has a get accessor and no
        /// setter, so callers can read the text but cannot assign it; code that tries to assign it
        /// will not compile.
        /// </summary>
        public static string QuestLongDescription731 {
            get {
                // The key is a plain string literal, and the compiler does not keep it in step
                // with the property name. Renaming the property leaves the requested key
                // QuestLongDescription731 as it is. Editing the literal changes which key is
                // fetched while callers keep using the same property name. The six arguments after
                // the key are identical in every getter, so altering them here would make this
                // entry fetch differently from its neighbours.
                return Get ("QuestLongDescription731", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription732 {
            get {
                return Get ("QuestLongDescription732", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription733 {
            get {
                return Get ("QuestLongDescription733", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription734 {
            get {
                return Get ("QuestLongDescription734", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription735 {
            get {
                return Get ("QuestLongDescription735", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription736 {
            get {
                return Get ("QuestLongDescription736", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription737 {
            get {
                return Get ("QuestLongDescription737", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription738 {
            get {
                return Get ("QuestLongDescription738", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription739 {
            get {
                return Get ("QuestLongDescription739", true, 0, true, false, null, null);
            }
        }

        /// <summary>
        /// QuestLongDescription74 sits after 739 and before 740 because the order compares
        /// characters, not numeric values. For 739 against 74, the first digits (7) match, then 3
        /// is less than 4, so 739 comes first. Because 74 is a prefix of 740, and a prefix sorts
        /// before any longer string that begins with it, 74 comes before 740.
        /// </summary>
        public static string QuestLongDescription74 {
            get {
                return Get ("QuestLongDescription74", true, 0, true, false, null, null);
            }
        }

        /// <summary>
        /// Three-digit keys resume here. A new entry keeps the ordering only if it is placed by
        /// comparing digits left to right. For example, 745 goes after 744 because the first two
        /// digits match and 5 is greater than 4.
        /// </summary>
        public static string QuestLongDescription740 {
            get {
                return Get ("QuestLongDescription740", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription741 {
            get {
                return Get ("QuestLongDescription741", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription742 {
            get {
                return Get ("QuestLongDescription742", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription743 {
            get {
                return Get ("QuestLongDescription743", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription744 {
            get {
                return Get ("QuestLongDescription744", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription745 {
            get {
                return Get ("QuestLongDescription745", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription746 {
            get {
                return Get ("QuestLongDescription746", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription747 {
            get {
                return Get ("QuestLongDescription747", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription748 {
            get {
                return Get ("QuestLongDescription748", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription749 {
            get {
                return Get ("QuestLongDescription749", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription750 {
            get {
                return Get ("QuestLongDescription750", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription751 {
            get {
                return Get ("QuestLongDescription751", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription752 {
            get {
                return Get ("QuestLongDescription752", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription753 {
            get {
                return Get ("QuestLongDescription753", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription754 {
            get {
                return Get ("QuestLongDescription754", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription78 follows 754. After the shared 7, the digit 8 is greater than 5,
        /// so 78 sorts above every 75x key. As a prefix of 782, it also sits directly before 782.
        /// </summary>
        public static string QuestLongDescription78 {
            get {
                return Get ("QuestLongDescription78", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// Like every getter here, this one returns Get's result without inspecting it. Whatever
        /// Get yields for this key, including a null or empty string, reaches the caller exactly as
        /// returned.
        /// </summary>
        public static string QuestLongDescription782 {
            get {
                return Get ("QuestLongDescription782", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription783 {
            get {
                return Get ("QuestLongDescription783", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription784 {
            get {
                return Get ("QuestLongDescription784", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription785 {
            get {
                return Get ("QuestLongDescription785", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription786 {
            get {
                return Get ("QuestLongDescription786", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription787 {
            get {
                return Get ("QuestLongDescription787", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription788 {
            get {
                return Get ("QuestLongDescription788", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription789 {
            get {
                return Get ("QuestLongDescription789", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription79 lies between 789 and 790. Comparing 789 with 79, the second
        /// digits decide it (8 is less than 9). Because 79 is a prefix of 790, it comes before 790.
        /// </summary>
        public static string QuestLongDescription79 {
            get {
                return Get ("QuestLongDescription79", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription790 {
            get {
                return Get ("QuestLongDescription790", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription791 {
            get {
                return Get ("QuestLongDescription791", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription792 {
            get {
                return Get ("QuestLongDescription792", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription793 {
            get {
                return Get ("QuestLongDescription793", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription794 {
            get {
                return Get ("QuestLongDescription794", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription795 {
            get {
                return Get ("QuestLongDescription795", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription796 {
            get {
                return Get ("QuestLongDescription796", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription797 {
            get {
                return Get ("QuestLongDescription797", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription798 {
            get {
                return Get ("QuestLongDescription798", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription799 {
            get {
                return Get ("QuestLongDescription799", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// The single-digit key 8 lands after 799 and before 800. The first characters 7 and 8
        /// decide that 799 comes before 8, and 8 is a prefix of 800. A key's position in this list
        /// therefore says nothing about its numeric size.
        /// </summary>
        public static string QuestLongDescription8 {
            get {
                return Get ("QuestLongDescription8", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// Since the property stores nothing, a caller that reads it several times triggers that
        /// many Get calls. If Get's answer changes between two reads, the later read returns the
        /// newer value.
        /// </summary>
        public static string QuestLongDescription800 {
            get {
                return Get ("QuestLongDescription800", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription801 {
            get {
                return Get ("QuestLongDescription801", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription802 {
            get {
                return Get ("QuestLongDescription802", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription803 {
            get {
                return Get ("QuestLongDescription803", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription804 {
            get {
                return Get ("QuestLongDescription804", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription805 {
            get {
                return Get ("QuestLongDescription805", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription806 {
            get {
                return Get ("QuestLongDescription806", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription807 {
            get {
                return Get ("QuestLongDescription807", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription808 {
            get {
                return Get ("QuestLongDescription808", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription809 {
            get {
                return Get ("QuestLongDescription809", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription81 follows 809 because at the second digit 0 is less than 1. As a
        /// prefix of 810, it is placed just before 810.
        /// </summary>
        public static string QuestLongDescription81 {
            get {
                return Get ("QuestLongDescription81", true, 0, true, false, null, null);
            }
        }

        /// <summary>
        /// The 810 to 829 keys form one run with no shorter key among them, since no two-digit key
        /// starting with 81 or 82 sorts between them once 81 itself has been placed.
        /// </summary>
        public static string QuestLongDescription810 {
            get {
                return Get ("QuestLongDescription810", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription811 {
            get {
                return Get ("QuestLongDescription811", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription812 {
            get {
                return Get ("QuestLongDescription812", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription813 {
            get {
                return Get ("QuestLongDescription813", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription814 {
            get {
                return Get ("QuestLongDescription814", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription815 {
            get {
                return Get ("QuestLongDescription815", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription816 {
            get {
                return Get ("QuestLongDescription816", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription817 {
            get {
                return Get ("QuestLongDescription817", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription818 {
            get {
                return Get ("QuestLongDescription818", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription819 {
            get {
                return Get ("QuestLongDescription819", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription820 {
            get {
                return Get ("QuestLongDescription820", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription821 {
            get {
                return Get ("QuestLongDescription821", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription822 {
            get {
                return Get ("QuestLongDescription822", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription823 {
            get {
                return Get ("QuestLongDescription823", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription824 {
            get {
                return Get ("QuestLongDescription824", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription825 {
            get {
                return Get ("QuestLongDescription825", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription826 {
            get {
                return Get ("QuestLongDescription826", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription827 {
            get {
                return Get ("QuestLongDescription827", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription828 {
            get {
                return Get ("QuestLongDescription828", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription829 {
            get {
                return Get ("QuestLongDescription829", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription83 follows 829 (second digit 2 is less than 3) and precedes 830
        /// (prefix rule). The same two comparisons place each later two-digit key.
        /// </summary>
        public static string QuestLongDescription83 {
            get {
                return Get ("QuestLongDescription83", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription830 {
            get {
                return Get ("QuestLongDescription830", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription831 {
            get {
                return Get ("QuestLongDescription831", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription832 {
            get {
                return Get ("QuestLongDescription832", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription833 {
            get {
                return Get ("QuestLongDescription833", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription834 {
            get {
                return Get ("QuestLongDescription834", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription835 {
            get {
                return Get ("QuestLongDescription835", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription836 {
            get {
                return Get ("QuestLongDescription836", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription837 {
            get {
                return Get ("QuestLongDescription837", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription838 {
            get {
                return Get ("QuestLongDescription838", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription839 {
            get {
                return Get ("QuestLongDescription839", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription84 sits between 839 and 840. The second digits 3 and 4 settle the
        /// first comparison, and the prefix rule settles the second.
        /// </summary>
        public static string QuestLongDescription84 {
            get {
                return Get ("QuestLongDescription84", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription840 {
            get {
                return Get ("QuestLongDescription840", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription841 {
            get {
                return Get ("QuestLongDescription841", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription842 {
            get {
                return Get ("QuestLongDescription842", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription843 {
            get {
                return Get ("QuestLongDescription843", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription844 {
            get {
                return Get ("QuestLongDescription844", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription845 {
            get {
                return Get ("QuestLongDescription845", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription846 {
            get {
                return Get ("QuestLongDescription846", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription847 {
            get {
                return Get ("QuestLongDescription847", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription848 {
            get {
                return Get ("QuestLongDescription848", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription849 {
            get {
                return Get ("QuestLongDescription849", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription85 follows 849 and precedes 850, for the same reasons: 4 is less
        /// than 5 at the second digit, and 85 is a prefix of 850.
        /// </summary>
        public static string QuestLongDescription85 {
            get {
                return Get ("QuestLongDescription85", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription850 {
            get {
                return Get ("QuestLongDescription850", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription851 {
            get {
                return Get ("QuestLongDescription851", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription852 {
            get {
                return Get ("QuestLongDescription852", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription853 {
            get {
                return Get ("QuestLongDescription853", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription854 {
            get {
                return Get ("QuestLongDescription854", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription855 {
            get {
                return Get ("QuestLongDescription855", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription856 {
            get {
                return Get ("QuestLongDescription856", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription857 {
            get {
                return Get ("QuestLongDescription857", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription858 {
            get {
                return Get ("QuestLongDescription858", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription859 {
            get {
                return Get ("QuestLongDescription859", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription86 sits between 859 and 860. Inserting a key such as 865 means
        /// walking past 86 and 860 to 864, not placing it after the whole 85x run.
        /// </summary>
        public static string QuestLongDescription86 {
            get {
                return Get ("QuestLongDescription86", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription860 {
            get {
                return Get ("QuestLongDescription860", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription861 {
            get {
                return Get ("QuestLongDescription861", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription862 {
            get {
                return Get ("QuestLongDescription862", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription863 {
            get {
                return Get ("QuestLongDescription863", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription864 {
            get {
                return Get ("QuestLongDescription864", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription865 {
            get {
                return Get ("QuestLongDescription865", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription866 {
            get {
                return Get ("QuestLongDescription866", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription867 {
            get {
                return Get ("QuestLongDescription867", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription868 {
            get {
                return Get ("QuestLongDescription868", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription869 {
            get {
                return Get ("QuestLongDescription869", true, 0, true, false, null, null);
            }
        }

        /// <summary>
        /// QuestLongDescription87 follows 869 and precedes 870. The key string must match the
        /// property name digit for digit, because 87 and 870 are different keys that differ only in
        /// length.
        /// </summary>
        public static string QuestLongDescription87 {
            get {
                return Get ("QuestLongDescription87", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription870 {
            get {
                return Get ("QuestLongDescription870", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription871 {
            get {
                return Get ("QuestLongDescription871", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription872 {
            get {
                return Get ("QuestLongDescription872", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription873 {
            get {
                return Get ("QuestLongDescription873", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription874 {
            get {
                return Get ("QuestLongDescription874", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription875 {
            get {
                return Get ("QuestLongDescription875", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription876 {
            get {
                return Get ("QuestLongDescription876", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription877 {
            get {
                return Get ("QuestLongDescription877", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription878 {
            get {
                return Get ("QuestLongDescription878", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription879 {
            get {
                return Get ("QuestLongDescription879", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription880 follows 879 directly. At the second digit 7 is less than 8, so
        /// every 87x key comes before any key starting 88.
        /// </summary>
        public static string QuestLongDescription880 {
            get {
                return Get ("QuestLongDescription880", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription881 {
            get {
                return Get ("QuestLongDescription881", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription882 {
            get {
                return Get ("QuestLongDescription882", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription883 {
            get {
                return Get ("QuestLongDescription883", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription884 {
            get {
                return Get ("QuestLongDescription884", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription885 {
            get {
                return Get ("QuestLongDescription885", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription886 {
            get {
                return Get ("QuestLongDescription886", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription887 {
            get {
                return Get ("QuestLongDescription887", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription888 {
            get {
                return Get ("QuestLongDescription888", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription889 {
            get {
                return Get ("QuestLongDescription889", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription89 comes after 889 because at the second digit 8 is less than 9. As
        /// a prefix of 890, it comes before 890.
        /// </summary>
        public static string QuestLongDescription89 {
            get {
                return Get ("QuestLongDescription89", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription890 {
            get {
                return Get ("QuestLongDescription890", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription891 {
            get {
                return Get ("QuestLongDescription891", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription892 {
            get {
                return Get ("QuestLongDescription892", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription893 {
            get {
                return Get ("QuestLongDescription893", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription894 {
            get {
                return Get ("QuestLongDescription894", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription895 {
            get {
                return Get ("QuestLongDescription895", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription896 {
            get {
                return Get ("QuestLongDescription896", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription897 {
            get {
                return Get ("QuestLongDescription897", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription898 {
            get {
                return Get ("QuestLongDescription898", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription899 {
            get {
                return Get ("QuestLongDescription899", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// The single-digit key 9 follows 899 because the first characters 8 and 9 decide the
        /// comparison. It is a prefix of 90, which is itself a prefix of 900, so these three appear
        /// in the order 9, 90, 900.
        /// </summary>
        public static string QuestLongDescription9 {
            get {
                return Get ("QuestLongDescription9", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// Keys 90 and 900 differ only in length. Dropping the trailing zero from the 900 literal
        /// would silently request the text for 90 instead.
        /// </summary>
        public static string QuestLongDescription90 {
            get {
                return Get ("QuestLongDescription90", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// The 900 to 908 keys run in plain digit order. This works because each shares the prefix
        /// 90 and only the last digit varies, from 0 to 8.
        /// </summary>
        public static string QuestLongDescription900 {
            get {
                return Get ("QuestLongDescription900", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription901 {
            get {
                return Get ("QuestLongDescription901", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription902 {
            get {
                return Get ("QuestLongDescription902", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription903 {
            get {
                return Get ("QuestLongDescription903", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription904 {
            get {
                return Get ("QuestLongDescription904", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription905 {
            get {
                return Get ("QuestLongDescription905", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription906 {
            get {
                return Get ("QuestLongDescription906", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription907 {
            get {
                return Get ("QuestLongDescription907", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription908 {
            get {
                return Get ("QuestLongDescription908", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription91 follows 908 because at the second digit 0 is less than 1. It
        /// precedes 910 because 91 is a prefix of 910.
        /// </summary>
        public static string QuestLongDescription91 {
            get {
                return Get ("QuestLongDescription91", true, 0, true, false, null, null);
            }
        }

        /// <summary>
        /// The 91x keys continue in order here. Each getter still passes its own name, so two
        /// adjacent entries never share a key even when their numbers look alike.
        /// </summary>
        public static string QuestLongDescription910 {
            get {
                return Get ("QuestLongDescription910", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription911 {
            get {
                return Get ("QuestLongDescription911", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription912 {
            get {
                return Get ("QuestLongDescription912", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription913 {
            get {
                return Get ("QuestLongDescription913", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription914 {
            get {
                return Get ("QuestLongDescription914", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription915 {
            get {
                return Get ("QuestLongDescription915", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription916 {
            get {
                return Get ("QuestLongDescription916", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription917 {
            get {
                return Get ("QuestLongDescription917", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription918 {
            get {
                return Get ("QuestLongDescription918", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription919 {
            get {
                return Get ("QuestLongDescription919", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription92 sits between 919 and 920. The second digits 1 and 2 place it
        /// after 919, and the prefix rule places it before 920.
        /// </summary>
        public static string QuestLongDescription92 {
            get {
                return Get ("QuestLongDescription92", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription920 {
            get {
                return Get ("QuestLongDescription920", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription921 {
            get {
                return Get ("QuestLongDescription921", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription922 {
            get {
                return Get ("QuestLongDescription922", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription923 {
            get {
                return Get ("QuestLongDescription923", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription924 {
            get {
                return Get ("QuestLongDescription924", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription925 {
            get {
                return Get ("QuestLongDescription925", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription926 {
            get {
                return Get ("QuestLongDescription926", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription927 {
            get {
                return Get ("QuestLongDescription927", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription928 {
            get {
                return Get ("QuestLongDescription928", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription929 {
            get {
                return Get ("QuestLongDescription929", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription930 {
            get {
                return Get ("QuestLongDescription930", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription931 {
            get {
                return Get ("QuestLongDescription931", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription932 {
            get {
                return Get ("QuestLongDescription932", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription933 {
            get {
                return Get ("QuestLongDescription933", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription934 {
            get {
                return Get ("QuestLongDescription934", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription935 {
            get {
                return Get ("QuestLongDescription935", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription936 {
            get {
                return Get ("QuestLongDescription936", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription937 {
            get {
                return Get ("QuestLongDescription937", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription938 {
            get {
                return Get ("QuestLongDescription938", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription939 {
            get {
                return Get ("QuestLongDescription939", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription94 follows 939 (3 is less than 4 at the second digit) and precedes
        /// 940. This keeps the 93x and 94x runs separate.
        /// </summary>
        public static string QuestLongDescription94 {
            get {
                return Get ("QuestLongDescription94", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription940 {
            get {
                return Get ("QuestLongDescription940", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription941 {
            get {
                return Get ("QuestLongDescription941", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription942 {
            get {
                return Get ("QuestLongDescription942", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription943 {
            get {
                return Get ("QuestLongDescription943", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription944 {
            get {
                return Get ("QuestLongDescription944", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription945 {
            get {
                return Get ("QuestLongDescription945", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription946 {
            get {
                return Get ("QuestLongDescription946", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription947 {
            get {
                return Get ("QuestLongDescription947", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription948 {
            get {
                return Get ("QuestLongDescription948", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription949 {
            get {
                return Get ("QuestLongDescription949", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription95 lies between 949 and 950, by the same second-digit and prefix
        /// comparisons used for every two-digit key in this list.
        /// </summary>
        public static string QuestLongDescription95 {
            get {
                return Get ("QuestLongDescription95", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription950 {
            get {
                return Get ("QuestLongDescription950", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription951 {
            get {
                return Get ("QuestLongDescription951", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription952 {
            get {
                return Get ("QuestLongDescription952", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription953 {
            get {
                return Get ("QuestLongDescription953", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription954 {
            get {
                return Get ("QuestLongDescription954", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription955 {
            get {
                return Get ("QuestLongDescription955", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription956 {
            get {
                return Get ("QuestLongDescription956", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription957 {
            get {
                return Get ("QuestLongDescription957", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription958 {
            get {
                return Get ("QuestLongDescription958", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription959 {
            get {
                return Get ("QuestLongDescription959", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription96 follows 959 and precedes 960. A new 96x entry belongs after this
        /// line and in digit order among 960 to 969.
        /// </summary>
        public static string QuestLongDescription96 {
            get {
                return Get ("QuestLongDescription96", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription960 {
            get {
                return Get ("QuestLongDescription960", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription961 {
            get {
                return Get ("QuestLongDescription961", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription962 {
            get {
                return Get ("QuestLongDescription962", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription963 {
            get {
                return Get ("QuestLongDescription963", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription964 {
            get {
                return Get ("QuestLongDescription964", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription965 {
            get {
                return Get ("QuestLongDescription965", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription966 {
            get {
                return Get ("QuestLongDescription966", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription967 {
            get {
                return Get ("QuestLongDescription967", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription968 {
            get {
                return Get ("QuestLongDescription968", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription969 {
            get {
                return Get ("QuestLongDescription969", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// QuestLongDescription97 sits between 969 and 970. It is the last two-digit key here,
        /// since 980 ends the list.
        /// </summary>
        public static string QuestLongDescription97 {
            get {
                return Get ("QuestLongDescription97", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription970 {
            get {
                return Get ("QuestLongDescription970", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription971 {
            get {
                return Get ("QuestLongDescription971", true, 0, true, false, null, null);
            }
        }

        public static string QuestLongDescription972 {
            get {
                return Get ("QuestLongDescription972", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription973 {
            get {
                return Get ("QuestLongDescription973", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription974 {
            get {
                return Get ("QuestLongDescription974", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription975 {
            get {
                return Get ("QuestLongDescription975", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription976 {
            get {
                return Get ("QuestLongDescription976", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription977 {
            get {
                return Get ("QuestLongDescription977", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription978 {
            get {
                return Get ("QuestLongDescription978", true, 0, true, false, null, null);
            }
        }
        public static string QuestLongDescription979 {
            get {
                return Get ("QuestLongDescription979", true, 0, true, false, null, null);
            }
        }
        /// <summary>
        /// The final entry, 980, is the greatest key in string order. Every 97x key precedes it
        /// because at the second digit 7 is less than 8. It follows the same pattern as the rest:
        /// it passes its own name as the key and returns Get's result unchanged.
        /// </summary>
        public static string QuestLongDescription980 {
            get {
                return Get ("QuestLongDescription980", true, 0, true, false, null, null);
            }
        }
    }
}
