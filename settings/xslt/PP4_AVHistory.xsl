<?xml version="1.0"?>
<!-- The anti-virus report of a message: MESSAGE/ANTIVIRUS, its attributes and child elements, as a table. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" indent="no"/>
	<xsl:template match="/">
		<html><body><table border="1"><xsl:apply-templates select="MESSAGE/ANTIVIRUS"/></table></body></html>
	</xsl:template>
	<xsl:template match="*">
		<tr><th><xsl:value-of select="name()"/></th><th><xsl:value-of select="text()"/></th></tr>
		<xsl:for-each select="@*"><tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="."/></td></tr></xsl:for-each>
		<xsl:apply-templates select="*"/>
	</xsl:template>
</xsl:stylesheet>
