// Stand-in for the game's generated hooks: an attached handler runs in place of the game's method, given it as orig.
using UnityEngine;

namespace On.RoR2
{
    public static class InteractableSpawnCard
    {
        public delegate void orig_Spawn(global::RoR2.InteractableSpawnCard self, Vector3 position, Quaternion rotation, global::RoR2.DirectorSpawnRequest directorSpawnRequest, ref global::RoR2.SpawnCard.SpawnResult result);

        public delegate void hook_Spawn(orig_Spawn orig, global::RoR2.InteractableSpawnCard self, Vector3 position, Quaternion rotation, global::RoR2.DirectorSpawnRequest directorSpawnRequest, ref global::RoR2.SpawnCard.SpawnResult result);

        /// <summary>
        /// A plain static delegate field here, where the game's generated hook is an event whose
        /// handlers chain, each given the next as orig.
        /// </summary>
        public static hook_Spawn Spawn;
    }
}

namespace On.RoR2.Artifacts
{
    public static class SacrificeArtifactManager
    {
        public delegate void orig_OnGenerateInteractableCardSelection(global::RoR2.SceneDirector sceneDirector, global::RoR2.DirectorCardCategorySelection dccs);

        public delegate void hook_OnGenerateInteractableCardSelection(orig_OnGenerateInteractableCardSelection orig, global::RoR2.SceneDirector sceneDirector, global::RoR2.DirectorCardCategorySelection dccs);

        public static hook_OnGenerateInteractableCardSelection OnGenerateInteractableCardSelection;
    }
}
