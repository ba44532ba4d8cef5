/*
 * Runs the start scene once and prints the custom logo's size, if one was set.
 */
#:project ../src/LogoChanger.csproj
var sprite = Game.Run("start").sprite;
System.Console.WriteLine(sprite == null ? "The logo is the game's own." : $"Custom logo: {sprite.rect.width}x{sprite.rect.height}");
