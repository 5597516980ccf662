using System.Linq;
using RoR2;
using RoR2.Artifacts;
using UnityEngine;
using Xunit;
using Plugin = Obravan.VoidSacrifice.VoidSacrifice;

public class VoidSacrificeTests
{
    // The hooks are static and stay attached, so the plugin is started once, as the loader starts it.
    private static readonly Plugin plugin;

    static VoidSacrificeTests()
    {
        plugin = (Plugin)new GameObject().AddComponent(typeof(Plugin));
    }

    [Fact]
    public void LoadSetsInstanceAndHidesObject()
    {
        Assert.Same(plugin, Plugin.instance);
        Assert.True(plugin.gameObject.hideFlags.HasFlag(HideFlags.HideAndDontSave));
    }

    [Fact]
    public void CardSelectionKeepsVoidCardsAndDropsOtherFlaggedInteractables()
    {
        var dccs = new DirectorCardCategorySelection();
        dccs.cards.AddRange(new SpawnCard[]
        {
            new InteractableSpawnCard { name = "iscVoidChest", skipSpawnWhenSacrificeArtifactEnabled = true },
            new InteractableSpawnCard { name = "iscChest1", skipSpawnWhenSacrificeArtifactEnabled = true },
            new InteractableSpawnCard { name = "iscShrineCombat" },
            new SpawnCard { name = "cscLemurian" },
            new InteractableSpawnCard { name = "iscVoidCoinBarrel", skipSpawnWhenSacrificeArtifactEnabled = true },
        }.Select(card => new DirectorCard { spawnCard = card }));

        SacrificeArtifactManager.OnGenerateInteractableCardSelection(new SceneDirector(), dccs);

        // Only iscChest1 goes, because it is flagged and is not a void card; the unflagged shrine
        // and the non-interactable cscLemurian are never filtered, the flagged void cards are
        // kept, and the order stays the same.
        Assert.Equal(new[] { "iscVoidChest", "iscShrineCombat", "cscLemurian", "iscVoidCoinBarrel" }, dccs.cards.Select(card => card.spawnCard.name));
    }

    [Fact]
    public void SpawnClearsTheFlagOfVoidCardsOnly()
    {
        var voidChest = new InteractableSpawnCard { name = "iscVoidChest", skipSpawnWhenSacrificeArtifactEnabled = true };
        var chest = new InteractableSpawnCard { name = "iscChest1", skipSpawnWhenSacrificeArtifactEnabled = true };
        var voidResult = new SpawnCard.SpawnResult();
        var chestResult = new SpawnCard.SpawnResult();

        voidChest.Spawn(new Vector3(), new Quaternion(), new DirectorSpawnRequest(), ref voidResult);
        chest.Spawn(new Vector3(), new Quaternion(), new DirectorSpawnRequest(), ref chestResult);

        Assert.True(voidResult.success);
        Assert.False(voidChest.skipSpawnWhenSacrificeArtifactEnabled);
        Assert.False(chestResult.success);
        Assert.True(chest.skipSpawnWhenSacrificeArtifactEnabled);
    }
}
