<?xml version="1.0" encoding="utf-8"?>
<!-- The execution log as HTML for ExeinfoDisplay, whose compiled view names it relative to the site root (the original
     sheet was not in the first commit): each element's
     translated message, or its name and attributes, nested as the log is. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/">
    <ul><xsl:apply-templates select="*"/></ul>
  </xsl:template>
  <xsl:template match="*">
    <li>
      <xsl:choose>
        <xsl:when test="@TranslatedMessage"><xsl:value-of select="@TranslatedMessage"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="name()"/><xsl:for-each select="@*"><xsl:text> </xsl:text><xsl:value-of select="name()"/>=<xsl:value-of select="."/></xsl:for-each></xsl:otherwise>
      </xsl:choose>
      <xsl:if test="*"><ul><xsl:apply-templates select="*"/></ul></xsl:if>
    </li>
  </xsl:template>
</xsl:stylesheet>
