// The start: Unity's part.
using Ads;
using DG.Tweening;
using TalroDor.GeometryJump;
using UnityEngine;
using UnityEngine.UI;

// Builds a SaveMe screen under the game canvas from the arguments (points, last score, then loaded
// ad names) and drives it from input: a number advances tweens by that many seconds, Die shows the
// screen, and any other line calls the public SaveMe method of that name; the state is printed
// after each line.
var (main, game, fill, text) = (new GameObject("Main"), new GameObject("Game"), new Image(), new Text());
var saveMe = new SaveMe
{
    gameManager = new GameManager { point = int.Parse(args[0]), lastScore = int.Parse(args[1]) },
    canvasManager = new CanvasManager { gameCanvas = game, mainCanvas = main },
    saveMeTime = fill,
};
var screen = new GameObject("SaveMe", game, saveMe);
var contiune = saveMe.contiune = new GameObject("Continue", screen);
new GameObject("Text", contiune, text);
new GameObject("Fill", new GameObject("Timer", screen), fill);
AdNetwork.loaded.AddRange(args.Skip(2));

// Starting with Die shows the screen before any input is read, and the loop ends at end of input.
for (var line = "Die"; line != null; line = Console.ReadLine())
{
    if (float.TryParse(line, out var seconds))
    {
        DOTween.Update(seconds);
    }
    else if (line == "Die")
    {
        screen.SetActive(true);
    }
    else
    {
        typeof(SaveMe).GetMethod(line).Invoke(saveMe, null);
    }
    Console.WriteLine($"fill {fill.fillAmount:0.##} continue {contiune.activeSelf} {text.alpha:0.##} saveMe {screen.activeSelf} " +
        $"ads {string.Join(",", AdNetwork.loaded)} main {main.activeSelf}");
}
