/*
 * Gives each supported file format a number, in groups whose _MIN or first member and _MAX member
 * mark the group's ends, so a code can be placed in a group by a range check.
 */
namespace Bellato
{
	// CiTypes
	public enum CiTypes
	{
		FF_UNKNOWN			= 0,
				
		/// <summary>
		/// Range markers share values with real formats, so converting such a value to a name may
		/// give either member's name.
		/// </summary>
		FF_IMAGE_MIN		= 1,
		FF_JPG				= 1,
		FF_DIB				= 2,
		FF_TGA				= 3,
		FF_PCD				= 4,
		FF_MAG				= 5,
		FF_Q0				= 6,
		FF_RAW				= 7,
        FF_GIF              = 8,
        FF_PNG              = 9,
        FF_WMF              = 10,
		FF_IMAGE_MAX		= 10,
		
		FF_MCI_MIN			= 50,
		FF_MIDI				= 50,
		FF_WAVE				= 51,
		FF_MCI_MAX			= 51,
        
		FF_EXT_SOUND		= 60,
		FF_AIFF				= 60,
		FF_RAM				= 61,
		FF_ABS				= 62,
		FF_MP3				= 63,
		FF_M3U				= 64,
        FF_WMA              = 65,
		FF_EXT_SOUND_MAX	= 65,

		FF_EXT_MOVIE		= 70,
		FF_AVI  			= 70,
		FF_MPG				= 71,
		FF_MOV		        = 72,
		FF_WMV      		= 73,
		FF_WPL				= 74,

		FF_RM               = 75,
		FF_DIVX             = 76,

		/// <summary>
		/// Sits one above FF_DIVX rather than sharing a format's value as the other _MAX members
		/// do.
		/// </summary>
		FF_EXT_MOVIE_MAX	= 77,

		FF_CAT				= 80,
	}
}
