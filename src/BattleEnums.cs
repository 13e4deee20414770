// Imported by DraftEditorController; nothing in it is used.
namespace BattleEnums
{
}
