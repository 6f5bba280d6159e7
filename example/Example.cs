#:project ../Game.csproj
// Plays the engine's part: creates the components as the inspector would, then runs 30 frames a second.
using UnityEngine;
using static Obvarel.Utils.LightWeightIEnumerator;

var attack = new Attack { ForceMagnitude = 10, AttackTime = 0.5f };
var straw = new Straw();
attack.StartCoroutine(IWaitForNextFrame(() => Console.WriteLine($"next frame at {Time.time:0.00}")));
attack.StartCoroutine(IWaitForSeconds(attack.AttackTime, () => Console.WriteLine($"attack at {Time.time:0.00}")));
straw.StartCoroutine(IWaitUtil(() => Time.time >= 1, () => Console.WriteLine($"Time.time >= 1 at {Time.time:0.00}")));
for (int frame = 0; frame < 45; frame++)
{
    Engine.RunFrame(1 / 30f);
}
