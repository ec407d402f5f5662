/*
 * Names the content template kinds: web, media, image and whiteboard.
 */
namespace EvviBex.Models
{
	public enum ContentTemplateType
	{
		Web, Media, Image, Whiteboard
	}
}
