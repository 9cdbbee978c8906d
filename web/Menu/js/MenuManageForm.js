// Commands of the menu tree's pop-up menu and of the menu-item panel (MenuManagerForm.aspx): set the tree's command, post back.
function Fetch_TreeView_Command(cmd, name) { cmd.value = name; cmd.form.submit(); }
function Fetch_TreeView_Edit(cmd) { Fetch_TreeView_Command(cmd, 'Edit'); }
function Fetch_TreeView_Remove(cmd) { if (confirm('删除该菜单？')) Fetch_TreeView_Command(cmd, 'Remove'); }
function Fetch_TreeView_RemoveTotal(cmd) { if (confirm('删除该菜单及其所有下级菜单？')) Fetch_TreeView_Command(cmd, 'RemoveTotal'); }
function Fetch_TreeView_RemoveSelf(cmd) { if (confirm('删除该菜单并提升其下级菜单？')) Fetch_TreeView_Command(cmd, 'RemoveSelf'); }
function Fetch_TreeView_Save(cmd) { Fetch_TreeView_Command(cmd, 'Save'); }
function Fetch_TreeView_CancelEdit(cmd) { Fetch_TreeView_Command(cmd, 'CancelEdit'); }
