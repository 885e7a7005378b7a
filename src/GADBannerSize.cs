using UnityEngine;

// <summary>
// Defines five standard sizes of a banner
// SMART_BANNER defines responsive width which down samples on basis of
// screen width. The rest are fixed in size.
// </summary>
public enum GADBannerSize
{
	// <summary>
	// 320x50 Standard Banner for Phones and Tablets
	// </summary>
	BANNER = 1,
	
	// <summary>
	// Screen width x 32|50|90 Smart Banner for Phones and Tablets
	// </summary>
	SMART_BANNER = 2,

	// <summary>
	// 468x60 IAB Full-Size Banner for Tablets
	// </summary>
	FULL_BANNER = 3,
	
	// <summary>
	// 728x90 IAB Leaderboard for Tablets
	// </summary>
	LEADERBOARD = 4,
	
	// <summary>
	// 300x250 IAB Medium Rectangle for Tablets
	// </summary>
	MEDIUM_RECTANGLE = 5
}
