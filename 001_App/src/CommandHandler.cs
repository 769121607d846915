/*
 * A command MenuController keeps for a docked panel.
 */
public delegate void CommandHandler();
