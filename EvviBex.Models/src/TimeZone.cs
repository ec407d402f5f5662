/*
 * Lists the time zones a profile can choose, each with a Display label read through
 * DataAnnotations. Members take implicit values from their position, starting at zero, so
 * inserting one shifts every later number and any stored integer would then point to a different
 * zone. Nothing in the enum converts a member to a system time zone; the offset appears only in
 * the label text. Inside this namespace the name resolves to this enum rather than
 * System.TimeZone; code in other namespaces that imports both gets an ambiguous reference.
 */
using System.ComponentModel.DataAnnotations;

namespace EvviBex.Models
{
	public enum TimeZone
	{
		/// <summary>
		/// None is 0, so default(TimeZone) and an unset field mean the "Not Configured" choice.
		/// </summary>
		[Display(Name = "Not Configured")]
		None,
		/// <summary>
		/// IDLW is 1; from here members run in ascending order of the offset in their labels.
		/// </summary>
		[Display(Name = "(GMT-12:00) International Date Line West")]
		IDLW,
		[Display(Name = "(GMT-11:00) Midway Island, Samoa")]
		MidwayIsland,
		[Display(Name = "(GMT-10:00) Hawaii")]
		Hawaii,
		[Display(Name = "(GMT-09:00) Alaska")]
		Alaska,
		[Display(Name = "(GMT-08:00) Pacific Time (US & Canada)")]
		Pacific,
		[Display(Name = "(GMT-08:00) Tijuana, Baja California")]
		Tijuana,
		[Display(Name = "(GMT-07:00) Arizona")]
		Arizona,
		[Display(Name = "(GMT-07:00) Chihuahua, La Paz, Mazatlan")]
		Chihuaha,
		[Display(Name = "(GMT-07:00) Mountain Time (US & Canada)")]
		Mountain,
		[Display(Name = "(GMT-06:00) Central America")]
		CentralAmerica,
		[Display(Name = "(GMT-06:00) Central Time (US & Canada)")]
		Central,
		[Display(Name = "(GMT-06:00) Guadalajara, Mexico City, Monterrey")]
		Guadalajara,
		[Display(Name = "(GMT-06:00) Saskatchewan")]
		Saskatchewan,
		[Display(Name = "(GMT-05:00) Bogota, Lima, Quito, Rio Branco")]
		Bogota,
		[Display(Name = "(GMT-05:00) Eastern Time (US & Canada)")]
		Eastern,
		[Display(Name = "(GMT-05:00) Indiana (East)")]
		Indiana,
		[Display(Name = "(GMT-04:00) Atlantic Time (Canada)")]
		Atlantic,
		[Display(Name = "(GMT-04:00) Caracas, La Paz")]
		Caracas,
		[Display(Name = "(GMT-04:00) Manaus")]
		Manaus,
		[Display(Name = "(GMT-04:00) Santiago")]
		Santiago,
		/// <summary>
		/// Newfoundland is 21; offsets in the labels are not always whole hours, as with this
		/// -03:30 entry.
		/// </summary>
		[Display(Name = "(GMT-03:30) Newfoundland")]
		Newfoundland,
		[Display(Name = "(GMT-03:00) Brasilia")]
		Brasilia,
		[Display(Name = "(GMT-03:00) Buenos Aires, Georgetown")]
		BuenosAires,
		[Display(Name = "(GMT-03:00) Greenland")]
		Greenland,
		[Display(Name = "(GMT-03:00) Montevideo")]
		Montevideo,
		[Display(Name = "(GMT-02:00) Mid-Atlantic")]
		MidAtlantic,
		[Display(Name = "(GMT-01:00) Cape Verde Is.")]
		CapeVerde,
		[Display(Name = "(GMT-01:00) Azores")]
		Azores,
		[Display(Name = "(GMT+00:00) Casablanca, Monrovia, Reykjavik")]
		Casablanca,
		/// <summary>
		/// GMT is 30, with a +00:00 label shared with Casablanca just above it.
		/// </summary>
		[Display(Name = "(GMT+00:00) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London")]
		GMT,
		[Display(Name = "(GMT+01:00) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna")]
		Amsterdam,
		[Display(Name = "(GMT+01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague")]
		Belgrade,
		[Display(Name = "(GMT+01:00) Brussels, Copenhagen, Madrid, Paris")]
		Brussels,
		[Display(Name = "(GMT+01:00) Sarajevo, Skopje, Warsaw, Zagreb")]
		Sarajevo,
		[Display(Name = "(GMT+01:00) West Central Africa")]
		WestCentralAfrica,
		[Display(Name = "(GMT+02:00) Amman")]
		Amman,
		[Display(Name = "(GMT+02:00) Athens, Bucharest, Istanbul")]
		Athens,
		[Display(Name = "(GMT+02:00) Beirut")]
		Beirut,
		[Display(Name = "(GMT+02:00) Cairo")]
		Cairo,
		[Display(Name = "(GMT+02:00) Harare, Pretoria")]
		Harare,
		[Display(Name = "(GMT+02:00) Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius")]
		Helsinki,
		[Display(Name = "(GMT+02:00) Jerusalem")]
		Jerusalem,
		[Display(Name = "(GMT+02:00) Minsk")]
		Minsk,
		[Display(Name = "(GMT+02:00) Windhoek")]
		Windhoek,
		[Display(Name = "(GMT+03:00) Kuwait, Riyadh, Baghdad")]
		Kuwait,
		[Display(Name = "(GMT+03:00) Moscow, St. Petersburg, Volgograd")]
		Moscow,
		[Display(Name = "(GMT+03:00) Nairobi")]
		Nairobi,
		[Display(Name = "(GMT+03:00) Tbilisi")]
		Tbilisi,
		[Display(Name = "(GMT+03:30) Tehran")]
		Tehran,
		[Display(Name = "(GMT+04:00) Abu Dhabi, Muscat")]
		AbuDhabi,
		[Display(Name = "(GMT+04:00) Baku")]
		Baku,
		[Display(Name = "(GMT+04:00) Yerevan")]
		Yerevan,
		[Display(Name = "(GMT+04:30) Kabul")]
		Kabul,
		/// <summary>
		/// Within one offset the order is not always alphabetical: Yekaterinburg (54) comes before
		/// Islamabad (55).
		/// </summary>
		[Display(Name = "(GMT+05:00) Yekaterinburg")]
		Yekaterinburg,
		[Display(Name = "(GMT+05:00) Islamabad, Karachi, Tashkent")]
		Islamabad,
		/// <summary>
		/// SriJayawardenapura (56) likewise comes before Chennai (57), though both labels show
		/// +05:30.
		/// </summary>
		[Display(Name = "(GMT+05:30) Sri Jayawardenapura")]
		SriJayawardenapura,
		[Display(Name = "(GMT+05:30) Chennai, Kolkata, Mumbai, New Delhi")]
		Chennai,
		[Display(Name = "(GMT+05:45) Kathmandu")]
		Kathmandu,
		[Display(Name = "(GMT+06:00) Almaty, Novosibirsk")]
		Almaty,
		[Display(Name = "(GMT+06:00) Astana, Dhaka")]
		Astana,
		[Display(Name = "(GMT+06:30) Yangon (Rangoon)")]
		Yangon,
		[Display(Name = "(GMT+07:00) Bangkok, Hanoi, Jakarta")]
		Bangkok,
		[Display(Name = "(GMT+07:00) Krasnoyarsk")]
		Krasnoyarsk,
		[Display(Name = "(GMT+08:00) Beijing, Chongqing, Hong Kong, Urumqi")]
		Beijing,
		[Display(Name = "(GMT+08:00) Kuala Lumpur, Singapore")]
		KualaLumpur,
		[Display(Name = "(GMT+08:00) Irkutsk, Ulaan Bataar")]
		Irkutsk,
		[Display(Name = "(GMT+08:00) Perth")]
		Perth,
		[Display(Name = "(GMT+08:00) Taipei")]
		Taipei,
		/// <summary>
		/// Osaka is 69; member names follow the first city in the label, not the zone's usual name.
		/// </summary>
		[Display(Name = "(GMT+09:00) Osaka, Sapporo, Tokyo")]
		Osaka,
		[Display(Name = "(GMT+09:00) Seoul")]
		Seoul,
		[Display(Name = "(GMT+09:00) Yakutsk")]
		Yakutsk,
		[Display(Name = "(GMT+09:30) Adelaide")]
		Adelaide,
		[Display(Name = "(GMT+09:30) Darwin")]
		Darwin,
		[Display(Name = "(GMT+10:00) Brisbane")]
		Brisbane,
		[Display(Name = "(GMT+10:00) Canberra, Melbourne, Sydney")]
		Canberra,
		[Display(Name = "(GMT+10:00) Hobart")]
		Hobart,
		[Display(Name = "(GMT+10:00) Guam, Port Moresby")]
		Guam,
		[Display(Name = "(GMT+10:00) Vladivostok")]
		Vladivostok,
		[Display(Name = "(GMT+11:00) Magadan, Solomon Is., New Caledonia")]
		Magadan,
		[Display(Name = "(GMT+12:00) Auckland, Wellington")]
		Auckland,
		[Display(Name = "(GMT+12:00) Fiji, Kamchatka, Marshall Is.")]
		Fiji,
		/// <summary>
		/// Nukualofa is the last member, 82, giving 83 values in all including None.
		/// </summary>
		[Display(Name = "(GMT+13:00) Nuku'alofa")]
		Nukualofa
	}
}
