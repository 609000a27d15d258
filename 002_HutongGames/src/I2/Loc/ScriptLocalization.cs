/*
 * Turns fixed term keys into localized text on demand through static, read-only properties. Each
 * property shown passes a string identical to its own name, plus the same fixed option values, to
 * Get. Get hands the term, the three right-to-left options and the override language to
 * LocalizationManager.GetTranslation and returns that result untouched. No field holds any result,
 * so every read is a fresh lookup and reflects the language LocalizationManager is using at that
 * moment. The members share no state and need no call order among themselves.
 */
namespace I2.Loc
{
	/// <summary> Script only reference to each Terms of the language Source </summary>
	public static partial class ScriptLocalization
	{
		/// <summary>
		/// The five arguments after the term are the same values Get declares as its defaults, so
		/// this behaves like Get ("QuestLongDescription231"). C# copies default values into each
		/// call at compile time, but these calls spell the values out anyway. Editing a default in
		/// Get's signature therefore leaves every property here on the old values until these
		/// literals are edited as well.
		/// </summary>
		public static string QuestLongDescription231 {get{ return Get ("QuestLongDescription231", true, 0, true, false, null, null); } }
		/// <summary>
		/// The getter keeps no backing field, so reading QuestLongDescription232 twice runs two
		/// lookups. A caller that saves the returned string keeps the text of whichever language
		/// was active when it read it, because a .NET string never changes after it is created.
		/// </summary>
		public static string QuestLongDescription232 {get{ return Get ("QuestLongDescription232", true, 0, true, false, null, null); } }
		/// <summary>
		/// Only the string literal picks the entry. Renaming this property still looks up
		/// "QuestLongDescription233". Editing the literal changes the text every caller receives,
		/// even though the property name stays the same.
		/// </summary>
		public static string QuestLongDescription233 {get{ return Get ("QuestLongDescription233", true, 0, true, false, null, null); } }
		/// <summary>
		/// With no setter, any assignment to QuestLongDescription234 is a compile error. Its value
		/// can change only through what GetTranslation returns for the key.
		/// </summary>
		public static string QuestLongDescription234 {get{ return Get ("QuestLongDescription234", true, 0, true, false, null, null); } }
		public static string QuestLongDescription235 {get{ return Get ("QuestLongDescription235", true, 0, true, false, null, null); } }
		public static string QuestLongDescription236 {get{ return Get ("QuestLongDescription236", true, 0, true, false, null, null); } }
		public static string QuestLongDescription237 {get{ return Get ("QuestLongDescription237", true, 0, true, false, null, null); } }
		public static string QuestLongDescription238 {get{ return Get ("QuestLongDescription238", true, 0, true, false, null, null); } }
		public static string QuestLongDescription239 {get{ return Get ("QuestLongDescription239", true, 0, true, false, null, null); } }
		/// <summary>
		/// Members follow the ordinal text order of the term, not numeric order. After the shared
		/// prefix, "239" and "24" first differ at their second character, and '3' &lt; '4', so 239
		/// comes first. "24" is a prefix of "240", so 24 precedes 240. The compiler ignores member
		/// order, so this is only a layout convention for placing new entries.
		/// </summary>
		public static string QuestLongDescription24 {get{ return Get ("QuestLongDescription24", true, 0, true, false, null, null); } }
		public static string QuestLongDescription240 {get{ return Get ("QuestLongDescription240", true, 0, true, false, null, null); } }
		public static string QuestLongDescription241 {get{ return Get ("QuestLongDescription241", true, 0, true, false, null, null); } }
		public static string QuestLongDescription242 {get{ return Get ("QuestLongDescription242", true, 0, true, false, null, null); } }
		public static string QuestLongDescription243 {get{ return Get ("QuestLongDescription243", true, 0, true, false, null, null); } }
		public static string QuestLongDescription244 {get{ return Get ("QuestLongDescription244", true, 0, true, false, null, null); } }
		/// <summary>
		/// A caller that names this property gets a compile error if it mistypes the name. A
		/// mistyped string passed straight to Get compiles and simply asks LocalizationManager for
		/// a different key. The literal here is not checked against the translation data at compile
		/// time.
		/// </summary>
		public static string QuestLongDescription245 {get{ return Get ("QuestLongDescription245", true, 0, true, false, null, null); } }
		public static string QuestLongDescription246 {get{ return Get ("QuestLongDescription246", true, 0, true, false, null, null); } }
		public static string QuestLongDescription247 {get{ return Get ("QuestLongDescription247", true, 0, true, false, null, null); } }
		public static string QuestLongDescription248 {get{ return Get ("QuestLongDescription248", true, 0, true, false, null, null); } }
		public static string QuestLongDescription249 {get{ return Get ("QuestLongDescription249", true, 0, true, false, null, null); } }
		/// <summary>
		/// Nothing parses the digits in the key; they are plain characters. A key built at runtime
		/// as "QuestLongDescription" + 250 is the same string as this literal. Get on that string
		/// returns the same text as this property, so it can stand in where the number is known
		/// only as a variable.
		/// </summary>
		public static string QuestLongDescription250 {get{ return Get ("QuestLongDescription250", true, 0, true, false, null, null); } }
		public static string QuestLongDescription251 {get{ return Get ("QuestLongDescription251", true, 0, true, false, null, null); } }
		public static string QuestLongDescription252 {get{ return Get ("QuestLongDescription252", true, 0, true, false, null, null); } }
		public static string QuestLongDescription253 {get{ return Get ("QuestLongDescription253", true, 0, true, false, null, null); } }
		public static string QuestLongDescription254 {get{ return Get ("QuestLongDescription254", true, 0, true, false, null, null); } }
		public static string QuestLongDescription255 {get{ return Get ("QuestLongDescription255", true, 0, true, false, null, null); } }
		public static string QuestLongDescription256 {get{ return Get ("QuestLongDescription256", true, 0, true, false, null, null); } }
		public static string QuestLongDescription257 {get{ return Get ("QuestLongDescription257", true, 0, true, false, null, null); } }
		public static string QuestLongDescription258 {get{ return Get ("QuestLongDescription258", true, 0, true, false, null, null); } }
		public static string QuestLongDescription259 {get{ return Get ("QuestLongDescription259", true, 0, true, false, null, null); } }
		/// <summary>
		/// QuestLongDescription26 follows 259 by the same character comparison. At the first
		/// differing position '5' &lt; '6', so every three-digit key starting with 25 sorts before
		/// 26, and 26 sorts before 260 because it is a prefix of it.
		/// </summary>
		public static string QuestLongDescription26 {get{ return Get ("QuestLongDescription26", true, 0, true, false, null, null); } }
		public static string QuestLongDescription260 {get{ return Get ("QuestLongDescription260", true, 0, true, false, null, null); } }
		public static string QuestLongDescription261 {get{ return Get ("QuestLongDescription261", true, 0, true, false, null, null); } }
		public static string QuestLongDescription262 {get{ return Get ("QuestLongDescription262", true, 0, true, false, null, null); } }
		public static string QuestLongDescription263 {get{ return Get ("QuestLongDescription263", true, 0, true, false, null, null); } }
		public static string QuestLongDescription264 {get{ return Get ("QuestLongDescription264", true, 0, true, false, null, null); } }
		public static string QuestLongDescription265 {get{ return Get ("QuestLongDescription265", true, 0, true, false, null, null); } }
		public static string QuestLongDescription266 {get{ return Get ("QuestLongDescription266", true, 0, true, false, null, null); } }
		public static string QuestLongDescription267 {get{ return Get ("QuestLongDescription267", true, 0, true, false, null, null); } }
		public static string QuestLongDescription268 {get{ return Get ("QuestLongDescription268", true, 0, true, false, null, null); } }
		/// <summary>
		/// Each read costs one call into LocalizationManager. In code that runs every frame, such
		/// as a Unity Update method, that is one lookup per frame for each property read.
		/// </summary>
		public static string QuestLongDescription269 {get{ return Get ("QuestLongDescription269", true, 0, true, false, null, null); } }
		public static string QuestLongDescription270 {get{ return Get ("QuestLongDescription270", true, 0, true, false, null, null); } }
		public static string QuestLongDescription271 {get{ return Get ("QuestLongDescription271", true, 0, true, false, null, null); } }
		public static string QuestLongDescription272 {get{ return Get ("QuestLongDescription272", true, 0, true, false, null, null); } }
		public static string QuestLongDescription273 {get{ return Get ("QuestLongDescription273", true, 0, true, false, null, null); } }
		public static string QuestLongDescription274 {get{ return Get ("QuestLongDescription274", true, 0, true, false, null, null); } }
		public static string QuestLongDescription275 {get{ return Get ("QuestLongDescription275", true, 0, true, false, null, null); } }
		public static string QuestLongDescription276 {get{ return Get ("QuestLongDescription276", true, 0, true, false, null, null); } }
		public static string QuestLongDescription277 {get{ return Get ("QuestLongDescription277", true, 0, true, false, null, null); } }
		public static string QuestLongDescription278 {get{ return Get ("QuestLongDescription278", true, 0, true, false, null, null); } }
		public static string QuestLongDescription279 {get{ return Get ("QuestLongDescription279", true, 0, true, false, null, null); } }
		public static string QuestLongDescription280 {get{ return Get ("QuestLongDescription280", true, 0, true, false, null, null); } }
		public static string QuestLongDescription281 {get{ return Get ("QuestLongDescription281", true, 0, true, false, null, null); } }
		public static string QuestLongDescription282 {get{ return Get ("QuestLongDescription282", true, 0, true, false, null, null); } }
		public static string QuestLongDescription283 {get{ return Get ("QuestLongDescription283", true, 0, true, false, null, null); } }
		public static string QuestLongDescription284 {get{ return Get ("QuestLongDescription284", true, 0, true, false, null, null); } }
		public static string QuestLongDescription285 {get{ return Get ("QuestLongDescription285", true, 0, true, false, null, null); } }
		public static string QuestLongDescription286 {get{ return Get ("QuestLongDescription286", true, 0, true, false, null, null); } }
		public static string QuestLongDescription287 {get{ return Get ("QuestLongDescription287", true, 0, true, false, null, null); } }
		public static string QuestLongDescription288 {get{ return Get ("QuestLongDescription288", true, 0, true, false, null, null); } }
		public static string QuestLongDescription289 {get{ return Get ("QuestLongDescription289", true, 0, true, false, null, null); } }
		public static string QuestLongDescription29 {get{ return Get ("QuestLongDescription29", true, 0, true, false, null, null); } }
		public static string QuestLongDescription290 {get{ return Get ("QuestLongDescription290", true, 0, true, false, null, null); } }
		public static string QuestLongDescription291 {get{ return Get ("QuestLongDescription291", true, 0, true, false, null, null); } }
		public static string QuestLongDescription292 {get{ return Get ("QuestLongDescription292", true, 0, true, false, null, null); } }
		public static string QuestLongDescription293 {get{ return Get ("QuestLongDescription293", true, 0, true, false, null, null); } }
		public static string QuestLongDescription294 {get{ return Get ("QuestLongDescription294", true, 0, true, false, null, null); } }
		public static string QuestLongDescription295 {get{ return Get ("QuestLongDescription295", true, 0, true, false, null, null); } }
		public static string QuestLongDescription296 {get{ return Get ("QuestLongDescription296", true, 0, true, false, null, null); } }
		public static string QuestLongDescription297 {get{ return Get ("QuestLongDescription297", true, 0, true, false, null, null); } }
		public static string QuestLongDescription298 {get{ return Get ("QuestLongDescription298", true, 0, true, false, null, null); } }
		public static string QuestLongDescription299 {get{ return Get ("QuestLongDescription299", true, 0, true, false, null, null); } }
		/// <summary>
		/// The one-digit key "3" lands after "299" because '2' &lt; '3' at the first digit, and
		/// before "30" because it is a prefix of it. Keys 3, 30 and 300 therefore sit next to one
		/// another.
		/// </summary>
		public static string QuestLongDescription3 {get{ return Get ("QuestLongDescription3", true, 0, true, false, null, null); } }
		public static string QuestLongDescription30 {get{ return Get ("QuestLongDescription30", true, 0, true, false, null, null); } }
		public static string QuestLongDescription300 {get{ return Get ("QuestLongDescription300", true, 0, true, false, null, null); } }
		public static string QuestLongDescription301 {get{ return Get ("QuestLongDescription301", true, 0, true, false, null, null); } }
		public static string QuestLongDescription302 {get{ return Get ("QuestLongDescription302", true, 0, true, false, null, null); } }
		public static string QuestLongDescription303 {get{ return Get ("QuestLongDescription303", true, 0, true, false, null, null); } }
		public static string QuestLongDescription304 {get{ return Get ("QuestLongDescription304", true, 0, true, false, null, null); } }
		public static string QuestLongDescription305 {get{ return Get ("QuestLongDescription305", true, 0, true, false, null, null); } }
		public static string QuestLongDescription306 {get{ return Get ("QuestLongDescription306", true, 0, true, false, null, null); } }
		public static string QuestLongDescription307 {get{ return Get ("QuestLongDescription307", true, 0, true, false, null, null); } }
		public static string QuestLongDescription308 {get{ return Get ("QuestLongDescription308", true, 0, true, false, null, null); } }
		public static string QuestLongDescription309 {get{ return Get ("QuestLongDescription309", true, 0, true, false, null, null); } }
		public static string QuestLongDescription31 {get{ return Get ("QuestLongDescription31", true, 0, true, false, null, null); } }
		public static string QuestLongDescription310 {get{ return Get ("QuestLongDescription310", true, 0, true, false, null, null); } }
		public static string QuestLongDescription32 {get{ return Get ("QuestLongDescription32", true, 0, true, false, null, null); } }
		/// <summary>
		/// After "32" come "327", "328" and "329". A key that is a prefix of longer keys sorts
		/// first, and these three all open with the digits "32".
		/// </summary>
		public static string QuestLongDescription327 {get{ return Get ("QuestLongDescription327", true, 0, true, false, null, null); } }
		public static string QuestLongDescription328 {get{ return Get ("QuestLongDescription328", true, 0, true, false, null, null); } }
		public static string QuestLongDescription329 {get{ return Get ("QuestLongDescription329", true, 0, true, false, null, null); } }
		public static string QuestLongDescription33 {get{ return Get ("QuestLongDescription33", true, 0, true, false, null, null); } }
		public static string QuestLongDescription34 {get{ return Get ("QuestLongDescription34", true, 0, true, false, null, null); } }
		public static string QuestLongDescription35 {get{ return Get ("QuestLongDescription35", true, 0, true, false, null, null); } }
		public static string QuestLongDescription36 {get{ return Get ("QuestLongDescription36", true, 0, true, false, null, null); } }
		/// <summary>
		/// These properties pass null for overrideLanguage, so they read whatever language
		/// LocalizationManager treats as current. To show this text in another language without
		/// switching, call Get directly with that language as a named argument, as in Get
		/// ("QuestLongDescription365", overrideLanguage: lang).
		/// </summary>
		public static string QuestLongDescription365 {get{ return Get ("QuestLongDescription365", true, 0, true, false, null, null); } }
		public static string QuestLongDescription366 {get{ return Get ("QuestLongDescription366", true, 0, true, false, null, null); } }
		public static string QuestLongDescription368 {get{ return Get ("QuestLongDescription368", true, 0, true, false, null, null); } }
		public static string QuestLongDescription369 {get{ return Get ("QuestLongDescription369", true, 0, true, false, null, null); } }
		public static string QuestLongDescription37 {get{ return Get ("QuestLongDescription37", true, 0, true, false, null, null); } }
		public static string QuestLongDescription371 {get{ return Get ("QuestLongDescription371", true, 0, true, false, null, null); } }
		public static string QuestLongDescription372 {get{ return Get ("QuestLongDescription372", true, 0, true, false, null, null); } }
		public static string QuestLongDescription374 {get{ return Get ("QuestLongDescription374", true, 0, true, false, null, null); } }
		public static string QuestLongDescription375 {get{ return Get ("QuestLongDescription375", true, 0, true, false, null, null); } }
		public static string QuestLongDescription38 {get{ return Get ("QuestLongDescription38", true, 0, true, false, null, null); } }
		public static string QuestLongDescription381 {get{ return Get ("QuestLongDescription381", true, 0, true, false, null, null); } }
		public static string QuestLongDescription382 {get{ return Get ("QuestLongDescription382", true, 0, true, false, null, null); } }
		public static string QuestLongDescription383 {get{ return Get ("QuestLongDescription383", true, 0, true, false, null, null); } }
		public static string QuestLongDescription384 {get{ return Get ("QuestLongDescription384", true, 0, true, false, null, null); } }
		public static string QuestLongDescription385 {get{ return Get ("QuestLongDescription385", true, 0, true, false, null, null); } }
		public static string QuestLongDescription386 {get{ return Get ("QuestLongDescription386", true, 0, true, false, null, null); } }
		public static string QuestLongDescription387 {get{ return Get ("QuestLongDescription387", true, 0, true, false, null, null); } }
		public static string QuestLongDescription388 {get{ return Get ("QuestLongDescription388", true, 0, true, false, null, null); } }
		public static string QuestLongDescription389 {get{ return Get ("QuestLongDescription389", true, 0, true, false, null, null); } }
		public static string QuestLongDescription39 {get{ return Get ("QuestLongDescription39", true, 0, true, false, null, null); } }
		public static string QuestLongDescription390 {get{ return Get ("QuestLongDescription390", true, 0, true, false, null, null); } }
		public static string QuestLongDescription391 {get{ return Get ("QuestLongDescription391", true, 0, true, false, null, null); } }
		public static string QuestLongDescription392 {get{ return Get ("QuestLongDescription392", true, 0, true, false, null, null); } }
		public static string QuestLongDescription393 {get{ return Get ("QuestLongDescription393", true, 0, true, false, null, null); } }
		public static string QuestLongDescription394 {get{ return Get ("QuestLongDescription394", true, 0, true, false, null, null); } }
		public static string QuestLongDescription395 {get{ return Get ("QuestLongDescription395", true, 0, true, false, null, null); } }
		public static string QuestLongDescription396 {get{ return Get ("QuestLongDescription396", true, 0, true, false, null, null); } }
		public static string QuestLongDescription397 {get{ return Get ("QuestLongDescription397", true, 0, true, false, null, null); } }
		public static string QuestLongDescription398 {get{ return Get ("QuestLongDescription398", true, 0, true, false, null, null); } }
		public static string QuestLongDescription399 {get{ return Get ("QuestLongDescription399", true, 0, true, false, null, null); } }
		/// <summary>
		/// The values true, 0 and true travel unchanged to GetTranslation as FixForRTL,
		/// maxLineLengthForRTL and ignoreRTLnumbers. This class does no right-to-left processing of
		/// its own, so a change to how such text is handled belongs in those values or inside
		/// LocalizationManager.
		/// </summary>
		public static string QuestLongDescription4 {get{ return Get ("QuestLongDescription4", true, 0, true, false, null, null); } }
		public static string QuestLongDescription400 {get{ return Get ("QuestLongDescription400", true, 0, true, false, null, null); } }
		public static string QuestLongDescription401 {get{ return Get ("QuestLongDescription401", true, 0, true, false, null, null); } }
		public static string QuestLongDescription402 {get{ return Get ("QuestLongDescription402", true, 0, true, false, null, null); } }
		public static string QuestLongDescription403 {get{ return Get ("QuestLongDescription403", true, 0, true, false, null, null); } }
		public static string QuestLongDescription404 {get{ return Get ("QuestLongDescription404", true, 0, true, false, null, null); } }
		public static string QuestLongDescription405 {get{ return Get ("QuestLongDescription405", true, 0, true, false, null, null); } }
		public static string QuestLongDescription406 {get{ return Get ("QuestLongDescription406", true, 0, true, false, null, null); } }
		public static string QuestLongDescription407 {get{ return Get ("QuestLongDescription407", true, 0, true, false, null, null); } }
		public static string QuestLongDescription408 {get{ return Get ("QuestLongDescription408", true, 0, true, false, null, null); } }
		public static string QuestLongDescription409 {get{ return Get ("QuestLongDescription409", true, 0, true, false, null, null); } }
		public static string QuestLongDescription41 {get{ return Get ("QuestLongDescription41", true, 0, true, false, null, null); } }
		public static string QuestLongDescription410 {get{ return Get ("QuestLongDescription410", true, 0, true, false, null, null); } }
		public static string QuestLongDescription411 {get{ return Get ("QuestLongDescription411", true, 0, true, false, null, null); } }
		public static string QuestLongDescription412 {get{ return Get ("QuestLongDescription412", true, 0, true, false, null, null); } }
		public static string QuestLongDescription413 {get{ return Get ("QuestLongDescription413", true, 0, true, false, null, null); } }
		public static string QuestLongDescription414 {get{ return Get ("QuestLongDescription414", true, 0, true, false, null, null); } }
		public static string QuestLongDescription415 {get{ return Get ("QuestLongDescription415", true, 0, true, false, null, null); } }
		public static string QuestLongDescription416 {get{ return Get ("QuestLongDescription416", true, 0, true, false, null, null); } }
		public static string QuestLongDescription417 {get{ return Get ("QuestLongDescription417", true, 0, true, false, null, null); } }
		public static string QuestLongDescription418 {get{ return Get ("QuestLongDescription418", true, 0, true, false, null, null); } }
		public static string QuestLongDescription419 {get{ return Get ("QuestLongDescription419", true, 0, true, false, null, null); } }
		public static string QuestLongDescription42 {get{ return Get ("QuestLongDescription42", true, 0, true, false, null, null); } }
		public static string QuestLongDescription420 {get{ return Get ("QuestLongDescription420", true, 0, true, false, null, null); } }
		public static string QuestLongDescription421 {get{ return Get ("QuestLongDescription421", true, 0, true, false, null, null); } }
		public static string QuestLongDescription422 {get{ return Get ("QuestLongDescription422", true, 0, true, false, null, null); } }
		public static string QuestLongDescription423 {get{ return Get ("QuestLongDescription423", true, 0, true, false, null, null); } }
		public static string QuestLongDescription424 {get{ return Get ("QuestLongDescription424", true, 0, true, false, null, null); } }
		public static string QuestLongDescription425 {get{ return Get ("QuestLongDescription425", true, 0, true, false, null, null); } }
		public static string QuestLongDescription426 {get{ return Get ("QuestLongDescription426", true, 0, true, false, null, null); } }
		public static string QuestLongDescription427 {get{ return Get ("QuestLongDescription427", true, 0, true, false, null, null); } }
		public static string QuestLongDescription428 {get{ return Get ("QuestLongDescription428", true, 0, true, false, null, null); } }
		public static string QuestLongDescription429 {get{ return Get ("QuestLongDescription429", true, 0, true, false, null, null); } }
		public static string QuestLongDescription43 {get{ return Get ("QuestLongDescription43", true, 0, true, false, null, null); } }
		public static string QuestLongDescription430 {get{ return Get ("QuestLongDescription430", true, 0, true, false, null, null); } }
		public static string QuestLongDescription431 {get{ return Get ("QuestLongDescription431", true, 0, true, false, null, null); } }
		public static string QuestLongDescription432 {get{ return Get ("QuestLongDescription432", true, 0, true, false, null, null); } }
		public static string QuestLongDescription433 {get{ return Get ("QuestLongDescription433", true, 0, true, false, null, null); } }
		public static string QuestLongDescription434 {get{ return Get ("QuestLongDescription434", true, 0, true, false, null, null); } }
		public static string QuestLongDescription435 {get{ return Get ("QuestLongDescription435", true, 0, true, false, null, null); } }
		public static string QuestLongDescription436 {get{ return Get ("QuestLongDescription436", true, 0, true, false, null, null); } }
		public static string QuestLongDescription437 {get{ return Get ("QuestLongDescription437", true, 0, true, false, null, null); } }
		public static string QuestLongDescription438 {get{ return Get ("QuestLongDescription438", true, 0, true, false, null, null); } }
		public static string QuestLongDescription439 {get{ return Get ("QuestLongDescription439", true, 0, true, false, null, null); } }
		/// <summary>
		/// Nothing here checks the result: whatever GetTranslation returns is what the caller
		/// receives. Any fallback text for a blank entry has to come from the caller.
		/// </summary>
		public static string QuestLongDescription440 {get{ return Get ("QuestLongDescription440", true, 0, true, false, null, null); } }
		public static string QuestLongDescription441 {get{ return Get ("QuestLongDescription441", true, 0, true, false, null, null); } }
		public static string QuestLongDescription442 {get{ return Get ("QuestLongDescription442", true, 0, true, false, null, null); } }
		public static string QuestLongDescription443 {get{ return Get ("QuestLongDescription443", true, 0, true, false, null, null); } }
		public static string QuestLongDescription444 {get{ return Get ("QuestLongDescription444", true, 0, true, false, null, null); } }
		public static string QuestLongDescription445 {get{ return Get ("QuestLongDescription445", true, 0, true, false, null, null); } }
		public static string QuestLongDescription446 {get{ return Get ("QuestLongDescription446", true, 0, true, false, null, null); } }
		public static string QuestLongDescription447 {get{ return Get ("QuestLongDescription447", true, 0, true, false, null, null); } }
		public static string QuestLongDescription448 {get{ return Get ("QuestLongDescription448", true, 0, true, false, null, null); } }
		public static string QuestLongDescription449 {get{ return Get ("QuestLongDescription449", true, 0, true, false, null, null); } }
		public static string QuestLongDescription45 {get{ return Get ("QuestLongDescription45", true, 0, true, false, null, null); } }
		public static string QuestLongDescription450 {get{ return Get ("QuestLongDescription450", true, 0, true, false, null, null); } }
		public static string QuestLongDescription451 {get{ return Get ("QuestLongDescription451", true, 0, true, false, null, null); } }
		public static string QuestLongDescription452 {get{ return Get ("QuestLongDescription452", true, 0, true, false, null, null); } }
		public static string QuestLongDescription453 {get{ return Get ("QuestLongDescription453", true, 0, true, false, null, null); } }
		public static string QuestLongDescription454 {get{ return Get ("QuestLongDescription454", true, 0, true, false, null, null); } }
		public static string QuestLongDescription455 {get{ return Get ("QuestLongDescription455", true, 0, true, false, null, null); } }
		public static string QuestLongDescription456 {get{ return Get ("QuestLongDescription456", true, 0, true, false, null, null); } }
		public static string QuestLongDescription457 {get{ return Get ("QuestLongDescription457", true, 0, true, false, null, null); } }
		public static string QuestLongDescription458 {get{ return Get ("QuestLongDescription458", true, 0, true, false, null, null); } }
		public static string QuestLongDescription459 {get{ return Get ("QuestLongDescription459", true, 0, true, false, null, null); } }
		public static string QuestLongDescription46 {get{ return Get ("QuestLongDescription46", true, 0, true, false, null, null); } }
		public static string QuestLongDescription460 {get{ return Get ("QuestLongDescription460", true, 0, true, false, null, null); } }
		public static string QuestLongDescription461 {get{ return Get ("QuestLongDescription461", true, 0, true, false, null, null); } }
		public static string QuestLongDescription462 {get{ return Get ("QuestLongDescription462", true, 0, true, false, null, null); } }
		/// <summary>
		/// ScriptLocalization is static, so QuestLongDescription463 is read through the type name,
		/// as ScriptLocalization.QuestLongDescription463. No instance can exist, so there is no
		/// per-object language state.
		/// </summary>
		public static string QuestLongDescription463 {get{ return Get ("QuestLongDescription463", true, 0, true, false, null, null); } }
		public static string QuestLongDescription464 {get{ return Get ("QuestLongDescription464", true, 0, true, false, null, null); } }
		public static string QuestLongDescription465 {get{ return Get ("QuestLongDescription465", true, 0, true, false, null, null); } }
		public static string QuestLongDescription466 {get{ return Get ("QuestLongDescription466", true, 0, true, false, null, null); } }
		public static string QuestLongDescription467 {get{ return Get ("QuestLongDescription467", true, 0, true, false, null, null); } }
		public static string QuestLongDescription468 {get{ return Get ("QuestLongDescription468", true, 0, true, false, null, null); } }
		public static string QuestLongDescription469 {get{ return Get ("QuestLongDescription469", true, 0, true, false, null, null); } }
		public static string QuestLongDescription47 {get{ return Get ("QuestLongDescription47", true, 0, true, false, null, null); } }
		public static string QuestLongDescription470 {get{ return Get ("QuestLongDescription470", true, 0, true, false, null, null); } }
		public static string QuestLongDescription471 {get{ return Get ("QuestLongDescription471", true, 0, true, false, null, null); } }
		public static string QuestLongDescription472 {get{ return Get ("QuestLongDescription472", true, 0, true, false, null, null); } }
		public static string QuestLongDescription473 {get{ return Get ("QuestLongDescription473", true, 0, true, false, null, null); } }
		public static string QuestLongDescription474 {get{ return Get ("QuestLongDescription474", true, 0, true, false, null, null); } }
		public static string QuestLongDescription475 {get{ return Get ("QuestLongDescription475", true, 0, true, false, null, null); } }
		public static string QuestLongDescription476 {get{ return Get ("QuestLongDescription476", true, 0, true, false, null, null); } }
		public static string QuestLongDescription477 {get{ return Get ("QuestLongDescription477", true, 0, true, false, null, null); } }
		public static string QuestLongDescription478 {get{ return Get ("QuestLongDescription478", true, 0, true, false, null, null); } }
		public static string QuestLongDescription479 {get{ return Get ("QuestLongDescription479", true, 0, true, false, null, null); } }
		public static string QuestLongDescription48 {get{ return Get ("QuestLongDescription48", true, 0, true, false, null, null); } }
		public static string QuestLongDescription480 {get{ return Get ("QuestLongDescription480", true, 0, true, false, null, null); } }
		public static string QuestLongDescription481 {get{ return Get ("QuestLongDescription481", true, 0, true, false, null, null); } }
		public static string QuestLongDescription482 {get{ return Get ("QuestLongDescription482", true, 0, true, false, null, null); } }
		public static string QuestLongDescription483 {get{ return Get ("QuestLongDescription483", true, 0, true, false, null, null); } }
		public static string QuestLongDescription484 {get{ return Get ("QuestLongDescription484", true, 0, true, false, null, null); } }
		public static string QuestLongDescription485 {get{ return Get ("QuestLongDescription485", true, 0, true, false, null, null); } }
		public static string QuestLongDescription486 {get{ return Get ("QuestLongDescription486", true, 0, true, false, null, null); } }
		public static string QuestLongDescription487 {get{ return Get ("QuestLongDescription487", true, 0, true, false, null, null); } }
		public static string QuestLongDescription488 {get{ return Get ("QuestLongDescription488", true, 0, true, false, null, null); } }
		public static string QuestLongDescription489 {get{ return Get ("QuestLongDescription489", true, 0, true, false, null, null); } }
		public static string QuestLongDescription49 {get{ return Get ("QuestLongDescription49", true, 0, true, false, null, null); } }
		public static string QuestLongDescription490 {get{ return Get ("QuestLongDescription490", true, 0, true, false, null, null); } }
		public static string QuestLongDescription491 {get{ return Get ("QuestLongDescription491", true, 0, true, false, null, null); } }
		public static string QuestLongDescription492 {get{ return Get ("QuestLongDescription492", true, 0, true, false, null, null); } }
		public static string QuestLongDescription493 {get{ return Get ("QuestLongDescription493", true, 0, true, false, null, null); } }
		public static string QuestLongDescription494 {get{ return Get ("QuestLongDescription494", true, 0, true, false, null, null); } }
		public static string QuestLongDescription495 {get{ return Get ("QuestLongDescription495", true, 0, true, false, null, null); } }
		public static string QuestLongDescription496 {get{ return Get ("QuestLongDescription496", true, 0, true, false, null, null); } }
		public static string QuestLongDescription497 {get{ return Get ("QuestLongDescription497", true, 0, true, false, null, null); } }
		public static string QuestLongDescription498 {get{ return Get ("QuestLongDescription498", true, 0, true, false, null, null); } }
		public static string QuestLongDescription499 {get{ return Get ("QuestLongDescription499", true, 0, true, false, null, null); } }
		/// <summary>
		/// The same pattern repeats for the digit 5: "499" &lt; "5" &lt; "50" &lt; "500".
		/// Comparison goes one character at a time and puts a prefix before any longer key that
		/// starts with it.
		/// </summary>
		public static string QuestLongDescription5 {get{ return Get ("QuestLongDescription5", true, 0, true, false, null, null); } }
		public static string QuestLongDescription50 {get{ return Get ("QuestLongDescription50", true, 0, true, false, null, null); } }
		public static string QuestLongDescription500 {get{ return Get ("QuestLongDescription500", true, 0, true, false, null, null); } }
		public static string QuestLongDescription501 {get{ return Get ("QuestLongDescription501", true, 0, true, false, null, null); } }
		public static string QuestLongDescription502 {get{ return Get ("QuestLongDescription502", true, 0, true, false, null, null); } }
		public static string QuestLongDescription503 {get{ return Get ("QuestLongDescription503", true, 0, true, false, null, null); } }
		public static string QuestLongDescription504 {get{ return Get ("QuestLongDescription504", true, 0, true, false, null, null); } }
		/// <summary>
		/// This ends the quest run. The remaining properties follow Get, which C# allows because
		/// the placement of members inside a class has no effect on how these getters are found or
		/// run.
		/// </summary>
		public static string QuestLongDescription505 {get{ return Get ("QuestLongDescription505", true, 0, true, false, null, null); } }

		/// <summary>
		/// The term's text in the current language (or overrideLanguage), through LocalizationManager;
		/// an unknown term gives an empty string. The game defines no localization parameters, so
		/// applyParameters and localParametersRoot change nothing.
		/// </summary>
		public static string Get(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, UnityEngine.GameObject localParametersRoot = null, string overrideLanguage = null)
		{
			// Arguments bind by position, and FixForRTL and ignoreRTLnumbers are both bool.
			// Swapping their order here, or in either signature, would still compile while
			// silently exchanging their meaning. overrideLanguage arrives last, after the three
			// right-to-left values. The result passes back unchanged, so Get adds no caching,
			// trimming or substitution of its own.
			return LocalizationManager.GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, overrideLanguage);
		}

		/// <summary>
		/// Unlike the quest block, these terms are in alphabetical order that ignores letter case.
		/// "BookmarkSlots" comes before "BookOfWar" because 'm' &lt; 'o' once case is ignored.
		/// "Warning" comes before "WarScrollsInformation" because 'n' &lt; 's'. Ordinal comparison
		/// would put the capital letters first in both pairs.
		/// </summary>
		public static string ActionNotCompleted {get{ return Get ("ActionNotCompleted", true, 0, true, false, null, null); } }
		public static string AllianceEventsContent {get{ return Get ("AllianceEventsContent", true, 0, true, false, null, null); } }
		public static string AlliancePoints {get{ return Get ("AlliancePoints", true, 0, true, false, null, null); } }
		public static string AlliancePointsText {get{ return Get ("AlliancePointsText", true, 0, true, false, null, null); } }
		public static string AssignTitleConfirmationText {get{ return Get ("AssignTitleConfirmationText", true, 0, true, false, null, null); } }
		/// <summary>
		/// AssignTitleConfirmationText and AssignTitleConfirmationTitle are separate terms fetched
		/// by separate reads. If the language changes between the two reads, a dialog built from
		/// them can show its title and text in different languages.
		/// </summary>
		public static string AssignTitleConfirmationTitle {get{ return Get ("AssignTitleConfirmationTitle", true, 0, true, false, null, null); } }
		public static string BarracksBuildingLongDescription {get{ return Get ("BarracksBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string BarracksBuildingName {get{ return Get ("BarracksBuildingName", true, 0, true, false, null, null); } }
		public static string BookmarkLabelAll {get{ return Get ("BookmarkLabelAll", true, 0, true, false, null, null); } }
		public static string BookmarkSlots {get{ return Get ("BookmarkSlots", true, 0, true, false, null, null); } }
		public static string BookOfWar {get{ return Get ("BookOfWar", true, 0, true, false, null, null); } }
		public static string BuyAndUse {get{ return Get ("BuyAndUse", true, 0, true, false, null, null); } }
		public static string CastleBuildingLongDescription {get{ return Get ("CastleBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string CastleBuildingName {get{ return Get ("CastleBuildingName", true, 0, true, false, null, null); } }
		public static string ConfirmationGetItemTitle {get{ return Get ("ConfirmationGetItemTitle", true, 0, true, false, null, null); } }
		/// <summary>
		/// The literal is the key exactly as written, including its spelling. Changing even one
		/// letter of "ConnectedSuccesfulInfo1" makes the property read a different entry, so the
		/// translation data and this literal have to change together.
		/// </summary>
		public static string ConnectedSuccesfulInfo1 {get{ return Get ("ConnectedSuccesfulInfo1", true, 0, true, false, null, null); } }
		public static string ConnectToGoogleOtherAccountDescription {get{ return Get ("ConnectToGoogleOtherAccountDescription", true, 0, true, false, null, null); } }
		public static string EmbassyBuildingLongDescription {get{ return Get ("EmbassyBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string EmbassyBuildingName {get{ return Get ("EmbassyBuildingName", true, 0, true, false, null, null); } }
		/// <summary>
		/// EndsIn takes no arguments, so it returns only the translated words. Any remaining time
		/// shown with them is joined on by the caller.
		/// </summary>
		public static string EndsIn {get{ return Get ("EndsIn", true, 0, true, false, null, null); } }
		public static string EquipHeroPresetItem {get{ return Get ("EquipHeroPresetItem", true, 0, true, false, null, null); } }
		public static string EquipHeroPresetItemDescription {get{ return Get ("EquipHeroPresetItemDescription", true, 0, true, false, null, null); } }
		public static string EquipmentUpgradeInProgressPopupDescription {get{ return Get ("EquipmentUpgradeInProgressPopupDescription", true, 0, true, false, null, null); } }
		public static string EquipmentUpgradeInProgressPopupTitle {get{ return Get ("EquipmentUpgradeInProgressPopupTitle", true, 0, true, false, null, null); } }
		public static string EquipmentUpgradeProcessBar {get{ return Get ("EquipmentUpgradeProcessBar", true, 0, true, false, null, null); } }
		public static string EventLeaders {get{ return Get ("EventLeaders", true, 0, true, false, null, null); } }
		public static string FailedConnectedGooglePlay {get{ return Get ("FailedConnectedGooglePlay", true, 0, true, false, null, null); } }
		public static string FarmBuildingLongDescription {get{ return Get ("FarmBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string FarmBuildingName {get{ return Get ("FarmBuildingName", true, 0, true, false, null, null); } }
		/// <summary>
		/// Flags and FlagsAvailable are distinct keys. One being a prefix of the other only decides
		/// where they sit in this list, with Flags first.
		/// </summary>
		public static string Flags {get{ return Get ("Flags", true, 0, true, false, null, null); } }
		public static string FlagsAvailable {get{ return Get ("FlagsAvailable", true, 0, true, false, null, null); } }
		public static string FlagsEventFinished {get{ return Get ("FlagsEventFinished", true, 0, true, false, null, null); } }
		public static string FlagsEventTabMyFlagsSectionInfo {get{ return Get ("FlagsEventTabMyFlagsSectionInfo", true, 0, true, false, null, null); } }
		public static string FlagsEventTabPrizesInfo {get{ return Get ("FlagsEventTabPrizesInfo", true, 0, true, false, null, null); } }
		public static string FlagsEventTabTop100Losers {get{ return Get ("FlagsEventTabTop100Losers", true, 0, true, false, null, null); } }
		public static string FlagsEventTabTop100Winners {get{ return Get ("FlagsEventTabTop100Winners", true, 0, true, false, null, null); } }
		public static string FlagsEventTabWarStatusSectionTitle {get{ return Get ("FlagsEventTabWarStatusSectionTitle", true, 0, true, false, null, null); } }
		public static string FlagsFactionAllies {get{ return Get ("FlagsFactionAllies", true, 0, true, false, null, null); } }
		public static string FlagsFactionAxis {get{ return Get ("FlagsFactionAxis", true, 0, true, false, null, null); } }
		public static string FlagsRoundFinished {get{ return Get ("FlagsRoundFinished", true, 0, true, false, null, null); } }
		public static string FlagsRounds {get{ return Get ("FlagsRounds", true, 0, true, false, null, null); } }
		public static string FlagsStatsTabRegionsControlled {get{ return Get ("FlagsStatsTabRegionsControlled", true, 0, true, false, null, null); } }
		public static string Free {get{ return Get ("Free", true, 0, true, false, null, null); } }
		/// <summary>
		/// A property may not share its name with the Get method in the same class, so a term named
		/// exactly "Get" could not follow the property-per-term pattern here. GetItem is a
		/// different identifier and does not collide.
		/// </summary>
		public static string GetItem {get{ return Get ("GetItem", true, 0, true, false, null, null); } }
		public static string GoldMineBuildingLongDescription {get{ return Get ("GoldMineBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string GoldMineBuildingName {get{ return Get ("GoldMineBuildingName", true, 0, true, false, null, null); } }
		public static string GoldSpendConfirmationPopupText {get{ return Get ("GoldSpendConfirmationPopupText", true, 0, true, false, null, null); } }
		public static string GooglePlayFailToConnectfulInfo1 {get{ return Get ("GooglePlayFailToConnectfulInfo1", true, 0, true, false, null, null); } }
		public static string GraveyardBuildingName {get{ return Get ("GraveyardBuildingName", true, 0, true, false, null, null); } }
		public static string HallOfWarBuildingLongDescription {get{ return Get ("HallOfWarBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string HallOfWarBuildingName {get{ return Get ("HallOfWarBuildingName", true, 0, true, false, null, null); } }
		public static string HospitalBuildingLongDescription {get{ return Get ("HospitalBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string HospitalBuildingName {get{ return Get ("HospitalBuildingName", true, 0, true, false, null, null); } }
		public static string HouseBuildingLongDescription {get{ return Get ("HouseBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string HouseBuildingName {get{ return Get ("HouseBuildingName", true, 0, true, false, null, null); } }
		public static string HowToScorePoints {get{ return Get ("HowToScorePoints", true, 0, true, false, null, null); } }
		public static string IronMineBuildingLongDescription {get{ return Get ("IronMineBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string IronMineBuildingName {get{ return Get ("IronMineBuildingName", true, 0, true, false, null, null); } }
		public static string ItemsGeneralHowManyItems {get{ return Get ("ItemsGeneralHowManyItems", true, 0, true, false, null, null); } }
		public static string ItemsGetSelectHowManyItems {get{ return Get ("ItemsGetSelectHowManyItems", true, 0, true, false, null, null); } }
		/// <summary>
		/// ItemsGeneralHowManyItems, ItemsGetSelectHowManyItems and ItemsUseSelectHowManyItems are
		/// three independent lookups. Shared wording in their names gives no shared text or
		/// fallback between them in this code.
		/// </summary>
		public static string ItemsUseSelectHowManyItems {get{ return Get ("ItemsUseSelectHowManyItems", true, 0, true, false, null, null); } }
		public static string Kingdom {get{ return Get ("Kingdom", true, 0, true, false, null, null); } }
		public static string KvkCombatants {get{ return Get ("KvkCombatants", true, 0, true, false, null, null); } }
		public static string KvkGoToKingdomButton {get{ return Get ("KvkGoToKingdomButton", true, 0, true, false, null, null); } }
		public static string Level {get{ return Get ("Level", true, 0, true, false, null, null); } }
		/// <summary>
		/// LordXP and LordXpItemMissing differ in letter case inside their names. C# identifiers
		/// are case-sensitive, so a caller must write each one with the exact casing shown, and the
		/// literals keep that casing too.
		/// </summary>
		public static string LordXP {get{ return Get ("LordXP", true, 0, true, false, null, null); } }
		public static string LordXpItemMissing {get{ return Get ("LordXpItemMissing", true, 0, true, false, null, null); } }
		public static string LumberCampBuildingLongDescription {get{ return Get ("LumberCampBuildingLongDescription", true, 0, true, false, null, null); } }
		public static string LumberCampBuildingName {get{ return Get ("LumberCampBuildingName", true, 0, true, false, null, null); } }
		public static string MyPoints {get{ return Get ("MyPoints", true, 0, true, false, null, null); } }
		public static string NeedMoreGoldDescription {get{ return Get ("NeedMoreGoldDescription", true, 0, true, false, null, null); } }
		public static string NeedMoreGoldTitle {get{ return Get ("NeedMoreGoldTitle", true, 0, true, false, null, null); } }
		public static string NoBookmarksNotice {get{ return Get ("NoBookmarksNotice", true, 0, true, false, null, null); } }
		public static string NoBookmarksOfThisTypeNotice {get{ return Get ("NoBookmarksOfThisTypeNotice", true, 0, true, false, null, null); } }
		public static string NotEnoughGold {get{ return Get ("NotEnoughGold", true, 0, true, false, null, null); } }
		public static string Notice {get{ return Get ("Notice", true, 0, true, false, null, null); } }
		/// <summary>
		/// playerRenameItemName starts with a lower-case letter because the property name mirrors
		/// the term. Capitalising the property would leave the lookup unchanged, but every caller
		/// would have to switch to the new identifier.
		/// </summary>
		public static string playerRenameItemName {get{ return Get ("playerRenameItemName", true, 0, true, false, null, null); } }
		public static string PleaseTryAgainLater {get{ return Get ("PleaseTryAgainLater", true, 0, true, false, null, null); } }
		public static string PrizeReceivedReport {get{ return Get ("PrizeReceivedReport", true, 0, true, false, null, null); } }
		public static string PrizesTooltip {get{ return Get ("PrizesTooltip", true, 0, true, false, null, null); } }
		public static string PrizeTop100ReceivedReport {get{ return Get ("PrizeTop100ReceivedReport", true, 0, true, false, null, null); } }
		/// <summary>
		/// PrizeTop100ReceivedReport sits before PrizeTop10ReceivedReport. After "PrizeTop10" the
		/// next characters are '0' and 'R', and a digit sorts before a letter.
		/// </summary>
		public static string PrizeTop10ReceivedReport {get{ return Get ("PrizeTop10ReceivedReport", true, 0, true, false, null, null); } }
		public static string RealTime {get{ return Get ("RealTime", true, 0, true, false, null, null); } }
		public static string Research {get{ return Get ("Research", true, 0, true, false, null, null); } }
		public static string ResearchSupplySlotNotification {get{ return Get ("ResearchSupplySlotNotification", true, 0, true, false, null, null); } }
		public static string ResetHeroPresetItem {get{ return Get ("ResetHeroPresetItem", true, 0, true, false, null, null); } }
		public static string ResetHeroPresetItemDescription {get{ return Get ("ResetHeroPresetItemDescription", true, 0, true, false, null, null); } }
		public static string ResetHeroSkillTreeConfirmationDescription {get{ return Get ("ResetHeroSkillTreeConfirmationDescription", true, 0, true, false, null, null); } }
		public static string ResetHeroSkillTreeConfirmationTitle {get{ return Get ("ResetHeroSkillTreeConfirmationTitle", true, 0, true, false, null, null); } }
		public static string ResetMarchPresetItem {get{ return Get ("ResetMarchPresetItem", true, 0, true, false, null, null); } }
		public static string ResetMarchPresetItemDescription {get{ return Get ("ResetMarchPresetItemDescription", true, 0, true, false, null, null); } }
		public static string SelectAccountConnectivityInfo2 {get{ return Get ("SelectAccountConnectivityInfo2", true, 0, true, false, null, null); } }
		public static string SelectAccountGooglePlayConfirm {get{ return Get ("SelectAccountGooglePlayConfirm", true, 0, true, false, null, null); } }
		public static string SelectAccountGooglePlayInfo1 {get{ return Get ("SelectAccountGooglePlayInfo1", true, 0, true, false, null, null); } }
		public static string SelectAccountMobileConfirm {get{ return Get ("SelectAccountMobileConfirm", true, 0, true, false, null, null); } }
		public static string SelectAccountMobileGooglePlayInfo2 {get{ return Get ("SelectAccountMobileGooglePlayInfo2", true, 0, true, false, null, null); } }
		public static string SelectAccountMobileInfo1 {get{ return Get ("SelectAccountMobileInfo1", true, 0, true, false, null, null); } }
		public static string Stamina {get{ return Get ("Stamina", true, 0, true, false, null, null); } }
		public static string StartsIn {get{ return Get ("StartsIn", true, 0, true, false, null, null); } }
		public static string SuccesfulConnectedGooglePlay {get{ return Get ("SuccesfulConnectedGooglePlay", true, 0, true, false, null, null); } }
		public static string Top10AlliancePrizesTitle {get{ return Get ("Top10AlliancePrizesTitle", true, 0, true, false, null, null); } }
		public static string Use {get{ return Get ("Use", true, 0, true, false, null, null); } }
		public static string Warning {get{ return Get ("Warning", true, 0, true, false, null, null); } }
		public static string WarScrollsInformation {get{ return Get ("WarScrollsInformation", true, 0, true, false, null, null); } }
		public static string WatchAdButton {get{ return Get ("WatchAdButton", true, 0, true, false, null, null); } }
		public static string WatchAdDescription {get{ return Get ("WatchAdDescription", true, 0, true, false, null, null); } }
		public static string WatchAdFreeDescription {get{ return Get ("WatchAdFreeDescription", true, 0, true, false, null, null); } }
		public static string WatchAdFreeTitle {get{ return Get ("WatchAdFreeTitle", true, 0, true, false, null, null); } }
		public static string WatchAdTitle {get{ return Get ("WatchAdTitle", true, 0, true, false, null, null); } }
		public static string WinnerPrizeModalTDescription {get{ return Get ("WinnerPrizeModalTDescription", true, 0, true, false, null, null); } }
		public static string WinnerPrizeModalTitle {get{ return Get ("WinnerPrizeModalTitle", true, 0, true, false, null, null); } }
		public static string WonderTitleAssignedTo {get{ return Get ("WonderTitleAssignedTo", true, 0, true, false, null, null); } }
		public static string WonderTitleError {get{ return Get ("WonderTitleError", true, 0, true, false, null, null); } }
		/// <summary>
		/// This is the last entry. A new property in either block takes the same one-line form: the
		/// term as both the property name and the literal, followed by true, 0, true, false, null,
		/// null.
		/// </summary>
		public static string XpPointsAddedNotification {get{ return Get ("XpPointsAddedNotification", true, 0, true, false, null, null); } }
	}
}
