// The start: does the host's part on the stand-ins in stubs/. It loads the plugin as the loader does, then has the
// game pick from the cards given as arguments (NAME or NAME:skip) under Sacrifice and spawn the interactables kept.
using System;
using System.Linq;
using RoR2;
using RoR2.Artifacts;
using UnityEngine;

new GameObject().AddComponent(typeof(Obravan.VoidSacrifice.VoidSacrifice));

var dccs = new DirectorCardCategorySelection();
foreach (string arg in args)
{
    bool skip = arg.EndsWith(":skip");
    string name = skip ? arg.Substring(0, arg.Length - ":skip".Length) : arg;
    SpawnCard card = name.StartsWith("isc") ? new InteractableSpawnCard { skipSpawnWhenSacrificeArtifactEnabled = skip } : new SpawnCard();
    card.name = name;
    dccs.cards.Add(new DirectorCard { spawnCard = card });
}

SacrificeArtifactManager.OnGenerateInteractableCardSelection(new SceneDirector(), dccs);
Console.WriteLine("Kept: " + string.Join(" ", dccs.cards.Select(card => card.spawnCard.name)));

foreach (InteractableSpawnCard card in dccs.cards.Select(card => card.spawnCard).OfType<InteractableSpawnCard>())
{
    var result = new SpawnCard.SpawnResult();
    card.Spawn(new Vector3(), new Quaternion(), new DirectorSpawnRequest(), ref result);
    Console.WriteLine(card.name + (result.success ? " spawned" : " not spawned"));
}
