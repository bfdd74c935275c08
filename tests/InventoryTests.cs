/*
 * Tests the inventory scripts on one built object. Item steps declare database entries by name,
 * slot and level range. EquipItems turns item IDs into equipped items and then removes itself,
 * EquipRandomItem equips an item on a click, and UIEquipmentSlot draws its slot's item and swaps
 * it with a held item on each click. Results are read from the object's InvEquipment, the engine's
 * log and the last GUI pass.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : SceneTest
{
    [Fact]
    public void EquipItemsEquipsEachKnownIdWarnsOfTheRestAddsEquipmentAndRemovesItself()
    {
        // The two item steps make Sword and Hat IDs 0 and 1, so the list 0,1,7 has one unknown ID.
        // The short wait lets the new component get Awake and Start in a later frame before
        // anything is checked.
        GameObject hero = Run("EquipItems", "item Sword RightHand 3 5 item Hat Head 1 1 set EquipItems.itemIDs 0,1,7 wait 0.02");

        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        InvGameItem sword = equipment.GetItem(InvBaseItem.Slot.RightHand);
        Assert.Equal("Sword", sword.name);
        // Level is drawn from the declared range 3 to 5; quality is only checked to lie within 0
        // to 11.
        Assert.InRange(sword.itemLevel, 3, 5);
        Assert.InRange((int)sword.quality, 0, 11);
        Assert.Equal(1, equipment.GetItem(InvBaseItem.Slot.Head).itemLevel);
        // The warning for ID 7 must be the only log line of the whole run.
        Assert.Equal(new[] { "warning: Can't resolve the item ID of 7" }, Engine.Log);
        // EquipItems destroys itself once done, and a destroyed component leaves its object.
        Assert.Null(hero.GetComponent<EquipItems>());
    }

    [Fact]
    public void EquipItemsUsesTheEquipmentTheObjectHas()
    {
        GameObject hero = Run("EquipItems,EquipRandomItem", "item Sword RightHand 3 5 set EquipItems.itemIDs 0 wait 0.02");

        // Exactly one InvEquipment may exist, shared by both scripts, so EquipItems must not add a
        // second one beside the one EquipRandomItem uses.
        Assert.Same(hero.GetComponent<EquipRandomItem>().equipment, hero.GetComponents<InvEquipment>().Single());
        Assert.NotNull(hero.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.RightHand));
    }

    [Fact]
    public void AClickEquipsARandomItemOfTheFirstDatabase()
    {
        // No wait before the click: the database holds only the Bow, whose range 2 to 2 allows
        // just one level.
        GameObject hero = Run("EquipRandomItem", "item Bow LeftHand 2 2 send OnClick");

        InvGameItem bow = hero.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.LeftHand);
        Assert.Equal("Bow", bow.name);
        Assert.Equal(2, bow.itemLevel);
    }

    [Fact]
    public void AClickEquipsNothingFromAnEmptyDatabaseOrWithoutEquipment()
    {
        GameObject hero = Run("EquipRandomItem", "send OnClick");
        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        // With no item declared, the click equips nothing, though the InvEquipment itself still
        // exists.
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.LeftHand));

        // With the script's equipment field cleared, the click equips nothing even though the
        // database now has a Bow.
        Play(hero, "item Bow LeftHand 2 2 set EquipRandomItem.equipment null send OnClick");
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.LeftHand));
    }

    [Fact]
    public void TheSlotShowsItsItemAndAClickPicksItUpAndPutsItBack()
    {
        GameObject hero = Run("EquipItems,UIEquipmentSlot", "item Sword RightHand 1 1 set EquipItems.itemIDs 0 set UIEquipmentSlot.slot RightHand wait 0.02");
        InvEquipment equipment = hero.GetComponent<InvEquipment>();
        InvGameItem sword = equipment.GetItem(InvBaseItem.Slot.RightHand);
        // Drew looks only at the last GUI pass, so each check reflects the frame right after its
        // steps.
        Assert.True(Drew("Sword"));

        // The first click lifts the sword out, so the slot is empty and no longer drawn.
        Play(hero, "send OnClick");
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.RightHand));
        Assert.False(Drew("Sword"));

        // The second click puts back the very same item instance.
        Play(hero, "send OnClick");
        Assert.Same(sword, equipment.GetItem(InvBaseItem.Slot.RightHand));
        Assert.True(Drew("Sword"));
    }

    [Fact]
    public void WithoutEquipmentTheSlotShowsNothingAndHandsTheHeldItemBack()
    {
        // The trailing click leaves the sword held rather than equipped.
        GameObject hero = Run("EquipItems,UIEquipmentSlot", "item Sword RightHand 1 1 set EquipItems.itemIDs 0 set UIEquipmentSlot.slot RightHand wait 0.02 send OnClick");
        UIEquipmentSlot slot = hero.GetComponent<UIEquipmentSlot>();
        InvEquipment equipment = slot.equipment;

        // With the slot's equipment cleared, the click draws nothing at all in the GUI pass.
        Play(hero, "set UIEquipmentSlot.equipment null send OnClick");
        Assert.Empty(Engine.Drawn);

        // The field is restored directly, outside the step language, so that the next click can
        // put the held sword back into view.
        slot.equipment = equipment;
        Play(hero, "send OnClick");
        Assert.True(Drew("Sword"));
    }
}
