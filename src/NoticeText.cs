/*
 * Builds a fixed notice from two decoded messages with a blank line between them, computed once
 * when the type initializes.
 */
using System;

public class NoticeText
{
    public static string Notice = string.Concat(
        StringDecoder.Decode("ᒬᓊᓗᓗᓘᓝᒉᓛᓞᓗᒉᓝᓑᓎᒉᓖᓊᓌᓛᓘᒗᒉᒶᓞᓕᓝᓒᓙᓕᓎᒉᓛᓞᓗᓗᓒᓗᓐᒉᓒᓗᓜᓝᓊᓗᓌᓎᓜᒉᓘᓏᒉᓝᓑᓒᓜᒉᓖᓊᓌᓛᓘᒉᓒᓜᒉᓗᓘᓝᒉᓊᓕᓕᓘᓠᓎᓍᒉᓊᓗᓍᒉᓊᓗᓘᓝᓑᓎᓛᒉᓒᓗᓜᓝᓊᓗᓌᓎᒉᓘᓏᒉᓝᓑᓎᒉᓖᓊᓌᓛᓘᒉᓒᓜᒉᓊᓕᓛᓎᓊᓍᓢᒉᓛᓞᓗᓗᓒᓗᓐᒗ"),
        Environment.NewLine,
        Environment.NewLine,
        StringDecoder.Decode("ᒽᓘᒉᓊᓕᓕᓘᓠᒉᓖᓞᓕᓝᓒᓙᓕᓎᒉᓛᓞᓗᓗᓒᓗᓐᒉᓒᓗᓜᓝᓊᓗᓌᓎᓜᒕᒉᓘᓙᓎᓗᒉᓝᓑᓎᒉᓖᓊᓌᓛᓘᒉᓒᓗᒉᒶᓊᓌᓛᓘᒉᒮᓍᓒᓝᓘᓛᒉᓠᓒᓗᓍᓘᓠᒉᓊᓗᓍᒉᓌᓑᓎᓌᓔᒉᒋᒪᓕᓕᓘᓠᒉᓖᓞᓕᓝᓒᓙᓕᓎᒉᓒᓗᓜᓝᓊᓗᓌᓎᓜᒋᒉᓞᓗᓍᓎᓛᒉᓝᓑᓎᒉᒶᓊᓌᓛᓘᒉᒼᓎᓝᓝᓒᓗᓐᓜᒉᓙᓊᓐᓎᒗ"));
}
