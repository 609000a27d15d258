/*
 * Exposes a set of keyed strings as read-only static string properties, one per key, so callers
 * can write ScriptLocalization.QuestShortDescription12 instead of passing a key string around.
 * Each getter passes its own name as a string literal to Get, a member of ScriptLocalization,
 * followed by the same fixed tail of arguments (true, 0, true, false, null, null), and returns
 * Get's result as is. Nothing is stored or shared at this level and no call order is required,
 * because every read makes a fresh Get call. The properties appear in string order of their keys:
 * the nineteen long descriptions 981 to 999 first, then short descriptions from
 * QuestShortDescription1 to QuestShortDescription306.
 */
using UnityEngine;
using I2.Loc;

namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// The key literal must stay exactly equal to the property name, character for character.
        /// Nothing links the two automatically. If the property is renamed and the literal is not,
        /// the property keeps reading the old key. If the literal is edited and the name is not,
        /// the name no longer says which key the value comes from. The six trailing arguments are
        /// identical literals on every getter in this class body, so changing them on one entry
        /// makes it behave unlike all its neighbours.
        /// </summary>
        public static string QuestLongDescription981 { get { return Get("QuestLongDescription981", true, 0, true, false, null, null); } }

		/// <summary>
		/// There is no backing field and no setter, so callers cannot assign a value and nothing is
		/// cached here. Each access to this property or any sibling runs Get again. Two reads can
		/// therefore return different strings if Get's answer changes between them, and a loop that
		/// reads a property repeatedly makes one Get call per read.
		/// </summary>
		public static string QuestLongDescription982 { get { return Get("QuestLongDescription982", true, 0, true, false, null, null); } }

		public static string QuestLongDescription983 { get { return Get("QuestLongDescription983", true, 0, true, false, null, null); } }

		/// <summary>
		/// The only per-entry difference is the key string. Get receives it as the first argument
		/// and the six literals after it. Whatever those literals select is decided entirely inside
		/// Get, so they should be read there rather than inferred from their position here.
		/// </summary>
		public static string QuestLongDescription984 { get { return Get("QuestLongDescription984", true, 0, true, false, null, null); } }

		public static string QuestLongDescription985 { get { return Get("QuestLongDescription985", true, 0, true, false, null, null); } }

		public static string QuestLongDescription986 { get { return Get("QuestLongDescription986", true, 0, true, false, null, null); } }

		public static string QuestLongDescription987 { get { return Get("QuestLongDescription987", true, 0, true, false, null, null); } }

		public static string QuestLongDescription988 { get { return Get("QuestLongDescription988", true, 0, true, false, null, null); } }

		public static string QuestLongDescription989 { get { return Get("QuestLongDescription989", true, 0, true, false, null, null); } }

		/// <summary>
		/// The long-description keys 981 through 999 are contiguous and all three digits long, so
		/// their string order here matches numeric order. That stops being true in the
		/// short-description run further down, where keys of different lengths are interleaved.
		/// </summary>
		public static string QuestLongDescription990 { get { return Get("QuestLongDescription990", true, 0, true, false, null, null); } }

		public static string QuestLongDescription991 { get { return Get("QuestLongDescription991", true, 0, true, false, null, null); } }

		public static string QuestLongDescription992 { get { return Get("QuestLongDescription992", true, 0, true, false, null, null); } }

		public static string QuestLongDescription993 { get { return Get("QuestLongDescription993", true, 0, true, false, null, null); } }

		public static string QuestLongDescription994 { get { return Get("QuestLongDescription994", true, 0, true, false, null, null); } }

		public static string QuestLongDescription995 { get { return Get("QuestLongDescription995", true, 0, true, false, null, null); } }

		public static string QuestLongDescription996 { get { return Get("QuestLongDescription996", true, 0, true, false, null, null); } }

		public static string QuestLongDescription997 { get { return Get("QuestLongDescription997", true, 0, true, false, null, null); } }

		public static string QuestLongDescription998 { get { return Get("QuestLongDescription998", true, 0, true, false, null, null); } }

		/// <summary>
		/// The getter adds no fallback of its own. Whatever Get returns for this key, null
		/// included, reaches the caller unchanged. Any default for a key that Get cannot match is
		/// therefore Get's behaviour, and code that displays these values should be ready for
		/// whatever Get can return.
		/// </summary>
		public static string QuestLongDescription999 { get { return Get("QuestLongDescription999", true, 0, true, false, null, null); } }

		/// <summary>
		/// Short descriptions begin here. The entries are sorted as strings, not numbers, so the
		/// one-digit key 1 is followed directly by the four-digit keys 1000 to 1009 rather than by
		/// 2. Comparing 1 with 1000, the shorter string is a prefix of the longer one and so sorts
		/// first.
		/// </summary>
		public static string QuestShortDescription1 { get { return Get("QuestShortDescription1", true, 0, true, false, null, null); } }

		/// <summary>
		/// Four-digit keys run only from 1000 to 1022, and every number in that range has a getter.
		/// String order spreads them among the three-digit keys, so to find one by number, compare
		/// digits from the left instead of looking for numeric neighbours.
		/// </summary>
		public static string QuestShortDescription1000 { get { return Get("QuestShortDescription1000", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1001 { get { return Get("QuestShortDescription1001", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1002 { get { return Get("QuestShortDescription1002", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1003 { get { return Get("QuestShortDescription1003", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1004 { get { return Get("QuestShortDescription1004", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1005 { get { return Get("QuestShortDescription1005", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1006 { get { return Get("QuestShortDescription1006", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1007 { get { return Get("QuestShortDescription1007", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1008 { get { return Get("QuestShortDescription1008", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1009 { get { return Get("QuestShortDescription1009", true, 0, true, false, null, null); } }

		/// <summary>
		/// QuestShortDescription101 falls between 1009 and 1010. Against 1009, the first difference
		/// is the third digit: 0 is below 1, so 1009 comes first. Against 1010, the string 101 is a
		/// prefix, so the shorter 101 comes first. The same rule puts 102 after 1019 and 103 after
		/// 1022.
		/// </summary>
		public static string QuestShortDescription101 { get { return Get("QuestShortDescription101", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1010 { get { return Get("QuestShortDescription1010", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1011 { get { return Get("QuestShortDescription1011", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1012 { get { return Get("QuestShortDescription1012", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1013 { get { return Get("QuestShortDescription1013", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1014 { get { return Get("QuestShortDescription1014", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1015 { get { return Get("QuestShortDescription1015", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1016 { get { return Get("QuestShortDescription1016", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1017 { get { return Get("QuestShortDescription1017", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1018 { get { return Get("QuestShortDescription1018", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1019 { get { return Get("QuestShortDescription1019", true, 0, true, false, null, null); } }

		/// <summary>
		/// To keep the string order that the rest of the list follows, any four-digit key above
		/// 1022 belongs after 1022 and before 103. Two-digit keys such as 10 belong just before the
		/// three- and four-digit keys that extend them, since a prefix always sorts ahead of its
		/// extensions.
		/// </summary>
		public static string QuestShortDescription102 { get { return Get("QuestShortDescription102", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1020 { get { return Get("QuestShortDescription1020", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1021 { get { return Get("QuestShortDescription1021", true, 0, true, false, null, null); } }

		public static string QuestShortDescription1022 { get { return Get("QuestShortDescription1022", true, 0, true, false, null, null); } }

		public static string QuestShortDescription103 { get { return Get("QuestShortDescription103", true, 0, true, false, null, null); } }

		public static string QuestShortDescription104 { get { return Get("QuestShortDescription104", true, 0, true, false, null, null); } }

		/// <summary>
		/// The numbering has gaps. There is no getter for 105, and more gaps follow, for example
		/// 109, 115 and 121. Callers must not assume that every quest number between 1 and 306 has
		/// a property in this class body, and should check that a name exists before relying on it.
		/// </summary>
		public static string QuestShortDescription106 { get { return Get("QuestShortDescription106", true, 0, true, false, null, null); } }

		public static string QuestShortDescription107 { get { return Get("QuestShortDescription107", true, 0, true, false, null, null); } }

		public static string QuestShortDescription108 { get { return Get("QuestShortDescription108", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 11 follows 108 because at the second character 1 is above 0. It is followed by 110,
		/// which it prefixes. The two-digit key 10 would sort between 1 and 1000, and it has no
		/// getter here.
		/// </summary>
		public static string QuestShortDescription11 { get { return Get("QuestShortDescription11", true, 0, true, false, null, null); } }

		public static string QuestShortDescription110 { get { return Get("QuestShortDescription110", true, 0, true, false, null, null); } }

		public static string QuestShortDescription111 { get { return Get("QuestShortDescription111", true, 0, true, false, null, null); } }

		public static string QuestShortDescription112 { get { return Get("QuestShortDescription112", true, 0, true, false, null, null); } }

		public static string QuestShortDescription113 { get { return Get("QuestShortDescription113", true, 0, true, false, null, null); } }

		public static string QuestShortDescription114 { get { return Get("QuestShortDescription114", true, 0, true, false, null, null); } }

		public static string QuestShortDescription116 { get { return Get("QuestShortDescription116", true, 0, true, false, null, null); } }

		public static string QuestShortDescription117 { get { return Get("QuestShortDescription117", true, 0, true, false, null, null); } }

		public static string QuestShortDescription118 { get { return Get("QuestShortDescription118", true, 0, true, false, null, null); } }

		public static string QuestShortDescription119 { get { return Get("QuestShortDescription119", true, 0, true, false, null, null); } }

		public static string QuestShortDescription12 { get { return Get("QuestShortDescription12", true, 0, true, false, null, null); } }

		public static string QuestShortDescription120 { get { return Get("QuestShortDescription120", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 121 has no getter, so 120 leads straight to 122. In every three-digit block, entries
		/// that are present keep ascending order, and absent numbers leave no placeholder property.
		/// </summary>
		public static string QuestShortDescription122 { get { return Get("QuestShortDescription122", true, 0, true, false, null, null); } }

		public static string QuestShortDescription123 { get { return Get("QuestShortDescription123", true, 0, true, false, null, null); } }

		public static string QuestShortDescription124 { get { return Get("QuestShortDescription124", true, 0, true, false, null, null); } }

		public static string QuestShortDescription125 { get { return Get("QuestShortDescription125", true, 0, true, false, null, null); } }

		public static string QuestShortDescription126 { get { return Get("QuestShortDescription126", true, 0, true, false, null, null); } }

		public static string QuestShortDescription127 { get { return Get("QuestShortDescription127", true, 0, true, false, null, null); } }

		public static string QuestShortDescription128 { get { return Get("QuestShortDescription128", true, 0, true, false, null, null); } }

		public static string QuestShortDescription129 { get { return Get("QuestShortDescription129", true, 0, true, false, null, null); } }

		public static string QuestShortDescription13 { get { return Get("QuestShortDescription13", true, 0, true, false, null, null); } }

		public static string QuestShortDescription131 { get { return Get("QuestShortDescription131", true, 0, true, false, null, null); } }

		public static string QuestShortDescription132 { get { return Get("QuestShortDescription132", true, 0, true, false, null, null); } }

		public static string QuestShortDescription133 { get { return Get("QuestShortDescription133", true, 0, true, false, null, null); } }

		/// <summary>
		/// Within the 13x block, 134 and 136 have no getters. 133 is followed by 135, and 135 by
		/// 137. A new entry for either number goes into the slot its digits select, between the
		/// existing neighbours.
		/// </summary>
		public static string QuestShortDescription135 { get { return Get("QuestShortDescription135", true, 0, true, false, null, null); } }

		public static string QuestShortDescription137 { get { return Get("QuestShortDescription137", true, 0, true, false, null, null); } }

		public static string QuestShortDescription138 { get { return Get("QuestShortDescription138", true, 0, true, false, null, null); } }

		public static string QuestShortDescription139 { get { return Get("QuestShortDescription139", true, 0, true, false, null, null); } }

		public static string QuestShortDescription14 { get { return Get("QuestShortDescription14", true, 0, true, false, null, null); } }

		public static string QuestShortDescription140 { get { return Get("QuestShortDescription140", true, 0, true, false, null, null); } }

		public static string QuestShortDescription141 { get { return Get("QuestShortDescription141", true, 0, true, false, null, null); } }

		/// <summary>
		/// Keys 142 and 143 have no getters, so 141 is followed directly by 144. Key 148 is also
		/// absent, which is why 147 leads to 149.
		/// </summary>
		public static string QuestShortDescription144 { get { return Get("QuestShortDescription144", true, 0, true, false, null, null); } }

		public static string QuestShortDescription145 { get { return Get("QuestShortDescription145", true, 0, true, false, null, null); } }

		public static string QuestShortDescription146 { get { return Get("QuestShortDescription146", true, 0, true, false, null, null); } }

		public static string QuestShortDescription147 { get { return Get("QuestShortDescription147", true, 0, true, false, null, null); } }

		public static string QuestShortDescription149 { get { return Get("QuestShortDescription149", true, 0, true, false, null, null); } }

		public static string QuestShortDescription15 { get { return Get("QuestShortDescription15", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 15 sorts after 149 because at the second character 5 is above 4. Key 150 then
		/// follows 15 because 15 is its prefix. Key 155 has no getter in this block.
		/// </summary>
		public static string QuestShortDescription150 { get { return Get("QuestShortDescription150", true, 0, true, false, null, null); } }

		public static string QuestShortDescription151 { get { return Get("QuestShortDescription151", true, 0, true, false, null, null); } }

		public static string QuestShortDescription152 { get { return Get("QuestShortDescription152", true, 0, true, false, null, null); } }

		public static string QuestShortDescription153 { get { return Get("QuestShortDescription153", true, 0, true, false, null, null); } }

		public static string QuestShortDescription154 { get { return Get("QuestShortDescription154", true, 0, true, false, null, null); } }

		public static string QuestShortDescription156 { get { return Get("QuestShortDescription156", true, 0, true, false, null, null); } }

		public static string QuestShortDescription157 { get { return Get("QuestShortDescription157", true, 0, true, false, null, null); } }

		public static string QuestShortDescription158 { get { return Get("QuestShortDescription158", true, 0, true, false, null, null); } }

		public static string QuestShortDescription159 { get { return Get("QuestShortDescription159", true, 0, true, false, null, null); } }

		public static string QuestShortDescription16 { get { return Get("QuestShortDescription16", true, 0, true, false, null, null); } }

		public static string QuestShortDescription160 { get { return Get("QuestShortDescription160", true, 0, true, false, null, null); } }

		public static string QuestShortDescription161 { get { return Get("QuestShortDescription161", true, 0, true, false, null, null); } }

		/// <summary>
		/// Keys 162 and 163 have no getters, so 161 is followed by 164. Keys 165 and 168 are absent
		/// from the same block, which leaves 166, 167 and 169 as the remaining 16x entries.
		/// </summary>
		public static string QuestShortDescription164 { get { return Get("QuestShortDescription164", true, 0, true, false, null, null); } }

		public static string QuestShortDescription166 { get { return Get("QuestShortDescription166", true, 0, true, false, null, null); } }

		public static string QuestShortDescription167 { get { return Get("QuestShortDescription167", true, 0, true, false, null, null); } }

		public static string QuestShortDescription169 { get { return Get("QuestShortDescription169", true, 0, true, false, null, null); } }

		public static string QuestShortDescription17 { get { return Get("QuestShortDescription17", true, 0, true, false, null, null); } }

		public static string QuestShortDescription170 { get { return Get("QuestShortDescription170", true, 0, true, false, null, null); } }

		public static string QuestShortDescription171 { get { return Get("QuestShortDescription171", true, 0, true, false, null, null); } }

		public static string QuestShortDescription172 { get { return Get("QuestShortDescription172", true, 0, true, false, null, null); } }

		public static string QuestShortDescription173 { get { return Get("QuestShortDescription173", true, 0, true, false, null, null); } }

		public static string QuestShortDescription174 { get { return Get("QuestShortDescription174", true, 0, true, false, null, null); } }

		public static string QuestShortDescription175 { get { return Get("QuestShortDescription175", true, 0, true, false, null, null); } }

		public static string QuestShortDescription176 { get { return Get("QuestShortDescription176", true, 0, true, false, null, null); } }

		public static string QuestShortDescription177 { get { return Get("QuestShortDescription177", true, 0, true, false, null, null); } }

		public static string QuestShortDescription178 { get { return Get("QuestShortDescription178", true, 0, true, false, null, null); } }

		public static string QuestShortDescription179 { get { return Get("QuestShortDescription179", true, 0, true, false, null, null); } }

		public static string QuestShortDescription18 { get { return Get("QuestShortDescription18", true, 0, true, false, null, null); } }

		public static string QuestShortDescription180 { get { return Get("QuestShortDescription180", true, 0, true, false, null, null); } }

		public static string QuestShortDescription181 { get { return Get("QuestShortDescription181", true, 0, true, false, null, null); } }

		public static string QuestShortDescription182 { get { return Get("QuestShortDescription182", true, 0, true, false, null, null); } }

		public static string QuestShortDescription183 { get { return Get("QuestShortDescription183", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 184 has no getter, so 183 leads to 185. Key 187 is absent too, leaving 186 followed
		/// by 188.
		/// </summary>
		public static string QuestShortDescription185 { get { return Get("QuestShortDescription185", true, 0, true, false, null, null); } }

		public static string QuestShortDescription186 { get { return Get("QuestShortDescription186", true, 0, true, false, null, null); } }

		public static string QuestShortDescription188 { get { return Get("QuestShortDescription188", true, 0, true, false, null, null); } }

		public static string QuestShortDescription189 { get { return Get("QuestShortDescription189", true, 0, true, false, null, null); } }

		public static string QuestShortDescription19 { get { return Get("QuestShortDescription19", true, 0, true, false, null, null); } }

		public static string QuestShortDescription190 { get { return Get("QuestShortDescription190", true, 0, true, false, null, null); } }

		public static string QuestShortDescription191 { get { return Get("QuestShortDescription191", true, 0, true, false, null, null); } }

		public static string QuestShortDescription192 { get { return Get("QuestShortDescription192", true, 0, true, false, null, null); } }

		public static string QuestShortDescription193 { get { return Get("QuestShortDescription193", true, 0, true, false, null, null); } }

		public static string QuestShortDescription194 { get { return Get("QuestShortDescription194", true, 0, true, false, null, null); } }

		/// <summary>
		/// Keys 195 and 196 have no getters, so 194 is followed by 197. The 19x block then closes
		/// with 199 before the single-digit key 2.
		/// </summary>
		public static string QuestShortDescription197 { get { return Get("QuestShortDescription197", true, 0, true, false, null, null); } }

		public static string QuestShortDescription198 { get { return Get("QuestShortDescription198", true, 0, true, false, null, null); } }

		public static string QuestShortDescription199 { get { return Get("QuestShortDescription199", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 2 comes after 199 because at the first character 2 is above 1, and before 20, which
		/// it prefixes. It mirrors how 1 heads its own run. Keys 1, 2 and 3 are the only
		/// single-digit keys in this class body.
		/// </summary>
		public static string QuestShortDescription2 { get { return Get("QuestShortDescription2", true, 0, true, false, null, null); } }

		/// <summary>
		/// From 20 onward there are no four-digit keys. Each two-digit key present is followed
		/// directly by its three-digit extensions, as 20 is by 200 to 204.
		/// </summary>
		public static string QuestShortDescription20 { get { return Get("QuestShortDescription20", true, 0, true, false, null, null); } }

		public static string QuestShortDescription200 { get { return Get("QuestShortDescription200", true, 0, true, false, null, null); } }

		public static string QuestShortDescription201 { get { return Get("QuestShortDescription201", true, 0, true, false, null, null); } }

		public static string QuestShortDescription202 { get { return Get("QuestShortDescription202", true, 0, true, false, null, null); } }

		public static string QuestShortDescription203 { get { return Get("QuestShortDescription203", true, 0, true, false, null, null); } }

		public static string QuestShortDescription204 { get { return Get("QuestShortDescription204", true, 0, true, false, null, null); } }

		public static string QuestShortDescription206 { get { return Get("QuestShortDescription206", true, 0, true, false, null, null); } }

		public static string QuestShortDescription207 { get { return Get("QuestShortDescription207", true, 0, true, false, null, null); } }

		/// <summary>
		/// Keys 205 and 208 have no getters. 204 leads to 206, and 207 leads to 209.
		/// </summary>
		public static string QuestShortDescription209 { get { return Get("QuestShortDescription209", true, 0, true, false, null, null); } }

		public static string QuestShortDescription21 { get { return Get("QuestShortDescription21", true, 0, true, false, null, null); } }

		public static string QuestShortDescription210 { get { return Get("QuestShortDescription210", true, 0, true, false, null, null); } }

		public static string QuestShortDescription211 { get { return Get("QuestShortDescription211", true, 0, true, false, null, null); } }

		public static string QuestShortDescription212 { get { return Get("QuestShortDescription212", true, 0, true, false, null, null); } }

		public static string QuestShortDescription213 { get { return Get("QuestShortDescription213", true, 0, true, false, null, null); } }

		public static string QuestShortDescription214 { get { return Get("QuestShortDescription214", true, 0, true, false, null, null); } }

		public static string QuestShortDescription215 { get { return Get("QuestShortDescription215", true, 0, true, false, null, null); } }

		public static string QuestShortDescription22 { get { return Get("QuestShortDescription22", true, 0, true, false, null, null); } }

		/// <summary>
		/// Keys 216 through 220 have no getters. 215 leads straight into 22, because 216 to 219
		/// would sort before 22 and 220 after it, and the 22x block then opens at 221.
		/// </summary>
		public static string QuestShortDescription221 { get { return Get("QuestShortDescription221", true, 0, true, false, null, null); } }

		public static string QuestShortDescription222 { get { return Get("QuestShortDescription222", true, 0, true, false, null, null); } }

		public static string QuestShortDescription223 { get { return Get("QuestShortDescription223", true, 0, true, false, null, null); } }

		public static string QuestShortDescription224 { get { return Get("QuestShortDescription224", true, 0, true, false, null, null); } }

		public static string QuestShortDescription225 { get { return Get("QuestShortDescription225", true, 0, true, false, null, null); } }

		public static string QuestShortDescription226 { get { return Get("QuestShortDescription226", true, 0, true, false, null, null); } }

		public static string QuestShortDescription227 { get { return Get("QuestShortDescription227", true, 0, true, false, null, null); } }

		public static string QuestShortDescription228 { get { return Get("QuestShortDescription228", true, 0, true, false, null, null); } }

		public static string QuestShortDescription23 { get { return Get("QuestShortDescription23", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 229 would sort just before 23 and key 230 just after it. Neither has a getter, so
		/// 228 is followed by 23 and then by 231.
		/// </summary>
		public static string QuestShortDescription231 { get { return Get("QuestShortDescription231", true, 0, true, false, null, null); } }

		public static string QuestShortDescription232 { get { return Get("QuestShortDescription232", true, 0, true, false, null, null); } }

		public static string QuestShortDescription233 { get { return Get("QuestShortDescription233", true, 0, true, false, null, null); } }

		public static string QuestShortDescription234 { get { return Get("QuestShortDescription234", true, 0, true, false, null, null); } }

		public static string QuestShortDescription235 { get { return Get("QuestShortDescription235", true, 0, true, false, null, null); } }

		public static string QuestShortDescription236 { get { return Get("QuestShortDescription236", true, 0, true, false, null, null); } }

		public static string QuestShortDescription237 { get { return Get("QuestShortDescription237", true, 0, true, false, null, null); } }

		public static string QuestShortDescription238 { get { return Get("QuestShortDescription238", true, 0, true, false, null, null); } }

		public static string QuestShortDescription239 { get { return Get("QuestShortDescription239", true, 0, true, false, null, null); } }

		public static string QuestShortDescription24 { get { return Get("QuestShortDescription24", true, 0, true, false, null, null); } }

		/// <summary>
		/// From 231 onward, every three-digit key up to 306 has a getter. Gaps after this point
		/// occur only among two-digit keys: 25, 27 and 28 have no properties.
		/// </summary>
		public static string QuestShortDescription240 { get { return Get("QuestShortDescription240", true, 0, true, false, null, null); } }

		public static string QuestShortDescription241 { get { return Get("QuestShortDescription241", true, 0, true, false, null, null); } }

		public static string QuestShortDescription242 { get { return Get("QuestShortDescription242", true, 0, true, false, null, null); } }

		public static string QuestShortDescription243 { get { return Get("QuestShortDescription243", true, 0, true, false, null, null); } }

		public static string QuestShortDescription244 { get { return Get("QuestShortDescription244", true, 0, true, false, null, null); } }

		public static string QuestShortDescription245 { get { return Get("QuestShortDescription245", true, 0, true, false, null, null); } }

		public static string QuestShortDescription246 { get { return Get("QuestShortDescription246", true, 0, true, false, null, null); } }

		public static string QuestShortDescription247 { get { return Get("QuestShortDescription247", true, 0, true, false, null, null); } }

		public static string QuestShortDescription248 { get { return Get("QuestShortDescription248", true, 0, true, false, null, null); } }

		public static string QuestShortDescription249 { get { return Get("QuestShortDescription249", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 25 has no getter. If it existed, it would sort after 249 and before 250, the same
		/// slot that 24 occupies between 239 and 240.
		/// </summary>
		public static string QuestShortDescription250 { get { return Get("QuestShortDescription250", true, 0, true, false, null, null); } }

		public static string QuestShortDescription251 { get { return Get("QuestShortDescription251", true, 0, true, false, null, null); } }

		public static string QuestShortDescription252 { get { return Get("QuestShortDescription252", true, 0, true, false, null, null); } }

		public static string QuestShortDescription253 { get { return Get("QuestShortDescription253", true, 0, true, false, null, null); } }

		public static string QuestShortDescription254 { get { return Get("QuestShortDescription254", true, 0, true, false, null, null); } }

		public static string QuestShortDescription255 { get { return Get("QuestShortDescription255", true, 0, true, false, null, null); } }

		public static string QuestShortDescription256 { get { return Get("QuestShortDescription256", true, 0, true, false, null, null); } }

		public static string QuestShortDescription257 { get { return Get("QuestShortDescription257", true, 0, true, false, null, null); } }

		public static string QuestShortDescription258 { get { return Get("QuestShortDescription258", true, 0, true, false, null, null); } }

		public static string QuestShortDescription259 { get { return Get("QuestShortDescription259", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 26 is present even though 25 is not, so whether one two-digit key exists says
		/// nothing about its neighbours.
		/// </summary>
		public static string QuestShortDescription26 { get { return Get("QuestShortDescription26", true, 0, true, false, null, null); } }

		public static string QuestShortDescription260 { get { return Get("QuestShortDescription260", true, 0, true, false, null, null); } }

		public static string QuestShortDescription261 { get { return Get("QuestShortDescription261", true, 0, true, false, null, null); } }

		public static string QuestShortDescription262 { get { return Get("QuestShortDescription262", true, 0, true, false, null, null); } }

		public static string QuestShortDescription263 { get { return Get("QuestShortDescription263", true, 0, true, false, null, null); } }

		public static string QuestShortDescription264 { get { return Get("QuestShortDescription264", true, 0, true, false, null, null); } }

		public static string QuestShortDescription265 { get { return Get("QuestShortDescription265", true, 0, true, false, null, null); } }

		public static string QuestShortDescription266 { get { return Get("QuestShortDescription266", true, 0, true, false, null, null); } }

		public static string QuestShortDescription267 { get { return Get("QuestShortDescription267", true, 0, true, false, null, null); } }

		public static string QuestShortDescription268 { get { return Get("QuestShortDescription268", true, 0, true, false, null, null); } }

		public static string QuestShortDescription269 { get { return Get("QuestShortDescription269", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 269 leads directly into 270 because key 27, which would occupy the slot between
		/// them, has no getter. Key 28 is likewise absent between 279 and 280.
		/// </summary>
		public static string QuestShortDescription270 { get { return Get("QuestShortDescription270", true, 0, true, false, null, null); } }

		public static string QuestShortDescription271 { get { return Get("QuestShortDescription271", true, 0, true, false, null, null); } }

		public static string QuestShortDescription272 { get { return Get("QuestShortDescription272", true, 0, true, false, null, null); } }

		public static string QuestShortDescription273 { get { return Get("QuestShortDescription273", true, 0, true, false, null, null); } }

		public static string QuestShortDescription274 { get { return Get("QuestShortDescription274", true, 0, true, false, null, null); } }

		public static string QuestShortDescription275 { get { return Get("QuestShortDescription275", true, 0, true, false, null, null); } }

		public static string QuestShortDescription276 { get { return Get("QuestShortDescription276", true, 0, true, false, null, null); } }

		public static string QuestShortDescription277 { get { return Get("QuestShortDescription277", true, 0, true, false, null, null); } }

		public static string QuestShortDescription278 { get { return Get("QuestShortDescription278", true, 0, true, false, null, null); } }

		public static string QuestShortDescription279 { get { return Get("QuestShortDescription279", true, 0, true, false, null, null); } }

		public static string QuestShortDescription280 { get { return Get("QuestShortDescription280", true, 0, true, false, null, null); } }

		public static string QuestShortDescription281 { get { return Get("QuestShortDescription281", true, 0, true, false, null, null); } }

		public static string QuestShortDescription282 { get { return Get("QuestShortDescription282", true, 0, true, false, null, null); } }

		public static string QuestShortDescription283 { get { return Get("QuestShortDescription283", true, 0, true, false, null, null); } }

		public static string QuestShortDescription284 { get { return Get("QuestShortDescription284", true, 0, true, false, null, null); } }

		public static string QuestShortDescription285 { get { return Get("QuestShortDescription285", true, 0, true, false, null, null); } }

		public static string QuestShortDescription286 { get { return Get("QuestShortDescription286", true, 0, true, false, null, null); } }

		public static string QuestShortDescription287 { get { return Get("QuestShortDescription287", true, 0, true, false, null, null); } }

		public static string QuestShortDescription288 { get { return Get("QuestShortDescription288", true, 0, true, false, null, null); } }

		public static string QuestShortDescription289 { get { return Get("QuestShortDescription289", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 29 sorts after 289 because at the second character 9 is above 8. It sorts before 290
		/// because it is a prefix of 290.
		/// </summary>
		public static string QuestShortDescription29 { get { return Get("QuestShortDescription29", true, 0, true, false, null, null); } }

		public static string QuestShortDescription290 { get { return Get("QuestShortDescription290", true, 0, true, false, null, null); } }

		public static string QuestShortDescription291 { get { return Get("QuestShortDescription291", true, 0, true, false, null, null); } }

		public static string QuestShortDescription292 { get { return Get("QuestShortDescription292", true, 0, true, false, null, null); } }

		public static string QuestShortDescription293 { get { return Get("QuestShortDescription293", true, 0, true, false, null, null); } }

		public static string QuestShortDescription294 { get { return Get("QuestShortDescription294", true, 0, true, false, null, null); } }

		public static string QuestShortDescription295 { get { return Get("QuestShortDescription295", true, 0, true, false, null, null); } }

		public static string QuestShortDescription296 { get { return Get("QuestShortDescription296", true, 0, true, false, null, null); } }

		public static string QuestShortDescription297 { get { return Get("QuestShortDescription297", true, 0, true, false, null, null); } }

		public static string QuestShortDescription298 { get { return Get("QuestShortDescription298", true, 0, true, false, null, null); } }

		public static string QuestShortDescription299 { get { return Get("QuestShortDescription299", true, 0, true, false, null, null); } }

		/// <summary>
		/// Key 3 sorts after 299 because at the first character 3 is above 2. Key 30 and then the
		/// three-digit keys 300 to 306 follow it as its extensions.
		/// </summary>
		public static string QuestShortDescription3 { get { return Get("QuestShortDescription3", true, 0, true, false, null, null); } }

		public static string QuestShortDescription30 { get { return Get("QuestShortDescription30", true, 0, true, false, null, null); } }

		public static string QuestShortDescription300 { get { return Get("QuestShortDescription300", true, 0, true, false, null, null); } }

		public static string QuestShortDescription301 { get { return Get("QuestShortDescription301", true, 0, true, false, null, null); } }

		public static string QuestShortDescription302 { get { return Get("QuestShortDescription302", true, 0, true, false, null, null); } }

		public static string QuestShortDescription303 { get { return Get("QuestShortDescription303", true, 0, true, false, null, null); } }

		public static string QuestShortDescription304 { get { return Get("QuestShortDescription304", true, 0, true, false, null, null); } }

		public static string QuestShortDescription305 { get { return Get("QuestShortDescription305", true, 0, true, false, null, null); } }

		/// <summary>
		/// This is the last getter in the class body. In string order, any further
		/// short-description key, such as 307 or 31, would come after it, and so would 4 through 9,
		/// since 4 is above 3 at the first character.
		/// </summary>
		public static string QuestShortDescription306 { get { return Get("QuestShortDescription306", true, 0, true, false, null, null); } }
    }
}
