namespace CoreFoundation.Datas
{
    // Imported by GameWorld's GameScene; no type of this namespace is used by the code at hand.
}
