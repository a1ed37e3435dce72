// Stand-in for 2D Toolkit's tk2dSprite, which cannot be had here.
public class tk2dSprite : tk2dBaseSprite
{
}
